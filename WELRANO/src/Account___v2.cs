/*
 * Declares the managed view of a COM account object so .NET code can call it through interop. It
 * holds the connect, clear, load, save, delete and undo calls, read-only state flags and balances,
 * and read-write fields. Strings cross as BSTR, money as CURRENCY, and list-like members come back
 * as interface pointers. Nothing here runs code: each call goes through the COM object that
 * implements the interface with this GUID. Because the interface is dual by default, both the
 * DispIds and the order in which members are declared must match the type library.
 */
namespace WELRANO {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport means the runtime never builds this type. A usable reference comes from casting a
    /// COM object to it, which queries for the GUID below, so the GUID must match the registered
    /// interface exactly. The TypeLibType value is carried as a raw short of type-library flags.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("663E0D6E-B0F0-4C35-9575-2686773E6294")]
    [TypeLibTypeAttribute(((short)(16)))]
    public interface Account___v2 {
        
        /// <summary>
        /// Connect is the only member that takes an Administration. It passes that object in one
        /// way as a COM interface pointer, and the read-only Administration property below is how a
        /// caller gets one back.
        /// </summary>
        [DispIdAttribute(1610809386)]
        void Connect([InAttribute()] [MarshalAs(UnmanagedType.Interface)] Administration Administration);
        
        /// <summary>
        /// Property accessors repeat the property's DispId. A late-bound caller picks get or put by
        /// invoke kind, not by a separate id, so the id on the accessor and the id on the property
        /// must stay equal.
        /// </summary>
        [DispIdAttribute(1745027101)]
        Administration Administration {
            [DispIdAttribute(1745027101)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispIdAttribute(1610809387)]
        void Clear();
        
        /// <summary>
        /// Because of In, Out and ref, the BSTR goes both ways. The callee may replace the string,
        /// and the caller's variable then holds the new value when the call returns. Load_ByVal
        /// further down sends the id in only.
        /// </summary>
        [DispIdAttribute(1610809388)]
        void Load([InAttribute()] [OutAttribute()] [MarshalAs(UnmanagedType.BStr)] ref string AccountID);
        
        [DispIdAttribute(1610809389)]
        void Save();
        
        [DispIdAttribute(1610809390)]
        void Delete();
        
        [DispIdAttribute(1610809391)]
        void Undo();
        
        [DispIdAttribute(1745027100)]
        string Database {
            [DispIdAttribute(1745027100)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// FiscalYear is a 16-bit short with a getter only. Code using this interface can read it
        /// but has no way to set it.
        /// </summary>
        [DispIdAttribute(1745027099)]
        short FiscalYear {
            [DispIdAttribute(1745027099)]
            get;
        }
        
        /// <summary>
        /// IsNew through IsValid have getters only. The COM object computes them and this interface
        /// offers no way to set them.
        /// </summary>
        [DispIdAttribute(1745027098)]
        bool IsNew {
            [DispIdAttribute(1745027098)]
            get;
        }
        
        [DispIdAttribute(1745027097)]
        bool IsDeleted {
            [DispIdAttribute(1745027097)]
            get;
        }
        
        [DispIdAttribute(1745027096)]
        bool IsChanged {
            [DispIdAttribute(1745027096)]
            get;
        }
        
        [DispIdAttribute(1745027095)]
        bool IsValid {
            [DispIdAttribute(1745027095)]
            get;
        }
        
        /// <summary>
        /// BrokenRules comes back as a single BSTR, not a list. Any splitting into separate items
        /// is up to the caller.
        /// </summary>
        [DispIdAttribute(1745027094)]
        string BrokenRules {
            [DispIdAttribute(1745027094)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// VatCodeIDs, CostCentreIDs and CostUnitIDs return interface pointers to TextList objects,
        /// not managed copies. What they hold is decided by the COM side.
        /// </summary>
        [DispIdAttribute(1745027093)]
        TextList VatCodeIDs {
            [DispIdAttribute(1745027093)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// AccountID can be written here and is also the argument of Load, Load_ByVal and Exists.
        /// </summary>
        [DispIdAttribute(1745027092)]
        string AccountID {
            [DispIdAttribute(1745027092)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1745027092)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(1745027091)]
        string ShortName {
            [DispIdAttribute(1745027091)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1745027091)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(1745027090)]
        string Description {
            [DispIdAttribute(1745027090)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1745027090)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Enum values such as AccountTypes, BudgetTypes and VatTypes cross the boundary as their
        /// underlying integers, so the managed enum members must keep the same numeric values as
        /// the COM type library.
        /// </summary>
        [DispIdAttribute(1745027089)]
        AccountTypes AccountType {
            [DispIdAttribute(1745027089)]
            get;
            [DispIdAttribute(1745027089)]
            [param: In()]
            set;
        }
        
        [DispIdAttribute(1745027088)]
        bool SpecifyCostCentre {
            [DispIdAttribute(1745027088)]
            get;
            [DispIdAttribute(1745027088)]
            [param: In()]
            set;
        }
        
        [DispIdAttribute(1745027087)]
        bool SpecifyCostUnit {
            [DispIdAttribute(1745027087)]
            get;
            [DispIdAttribute(1745027087)]
            [param: In()]
            set;
        }
        
        [DispIdAttribute(1745027086)]
        BudgetTypes BudgetType {
            [DispIdAttribute(1745027086)]
            get;
            [DispIdAttribute(1745027086)]
            [param: In()]
            set;
        }
        
        [DispIdAttribute(1745027085)]
        bool Blocked {
            [DispIdAttribute(1745027085)]
            get;
            [DispIdAttribute(1745027085)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// SubTotalLevel is a 16-bit short, so it only holds values from -32768 to 32767. An int
        /// from C# needs an explicit cast before it can be assigned.
        /// </summary>
        [DispIdAttribute(1745027084)]
        short SubTotalLevel {
            [DispIdAttribute(1745027084)]
            get;
            [DispIdAttribute(1745027084)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Currency marshaling turns the decimal into a 64-bit integer scaled by 10,000, which
        /// keeps four decimal places. For example, 12.5 travels as 125000. A value too large for
        /// that integer cannot be represented.
        /// </summary>
        [DispIdAttribute(1745027083)]
        decimal PercNotDeductable {
            [DispIdAttribute(1745027083)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
            [DispIdAttribute(1745027083)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Currency)]
            set;
        }
        
        [DispIdAttribute(1745027082)]
        string VatCodeID {
            [DispIdAttribute(1745027082)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1745027082)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(1745027081)]
        VatTypes VatType {
            [DispIdAttribute(1745027081)]
            get;
            [DispIdAttribute(1745027081)]
            [param: In()]
            set;
        }
        
        [DispIdAttribute(1745027080)]
        decimal PercVatNotDeductable {
            [DispIdAttribute(1745027080)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
            [DispIdAttribute(1745027080)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Currency)]
            set;
        }
        
        [DispIdAttribute(1745027079)]
        string Hints {
            [DispIdAttribute(1745027079)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1745027079)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// PageNumber and LineNumber are read-only ints reported by the COM object. The interface
        /// gives no way to change them.
        /// </summary>
        [DispIdAttribute(1745027078)]
        int PageNumber {
            [DispIdAttribute(1745027078)]
            get;
        }
        
        [DispIdAttribute(1745027077)]
        int LineNumber {
            [DispIdAttribute(1745027077)]
            get;
        }
        
        /// <summary>
        /// StartBalance, CurrentBalance, CurrentTotalDebit and CurrentTotalCredit are read-only
        /// CURRENCY values. Each one arrives as the scaled 64-bit integer and is turned back into a
        /// decimal with four places.
        /// </summary>
        [DispIdAttribute(1745027076)]
        decimal StartBalance {
            [DispIdAttribute(1745027076)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
        }
        
        [DispIdAttribute(1745027075)]
        decimal CurrentBalance {
            [DispIdAttribute(1745027075)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
        }
        
        [DispIdAttribute(1745027074)]
        decimal CurrentTotalDebit {
            [DispIdAttribute(1745027074)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
        }
        
        [DispIdAttribute(1745027073)]
        decimal CurrentTotalCredit {
            [DispIdAttribute(1745027073)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
        }
        
        [DispIdAttribute(1745027072)]
        string DebitOrCreditPreference {
            [DispIdAttribute(1745027072)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1745027072)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// DispIds need not follow declaration order. XML and the members after it use higher ids
        /// than the block above. Late binding goes by id, while early binding goes by declaration
        /// order.
        /// </summary>
        [DispIdAttribute(1745027122)]
        string XML {
            [DispIdAttribute(1745027122)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1745027122)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// CustomFields returns an interface pointer, and only a getter is declared.
        /// </summary>
        [DispIdAttribute(1745027123)]
        CustomFields CustomFields {
            [DispIdAttribute(1745027123)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Unlike Load, the AccountID here is marked In only. The caller's string cannot be changed
        /// by the call.
        /// </summary>
        [DispIdAttribute(1610809411)]
        void Load_ByVal([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string AccountID);
        
        [DispIdAttribute(1745027140)]
        bool IsProjectAccount {
            [DispIdAttribute(1745027140)]
            get;
            [DispIdAttribute(1745027140)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Exists returns a bool, which a COM interface marshals by default as a 16-bit
        /// VARIANT_BOOL. It takes the account id by value.
        /// </summary>
        [DispIdAttribute(1610809431)]
        bool Exists([InAttribute()] [MarshalAs(UnmanagedType.BStr)] string AccountID);
        
        /// <summary>
        /// DefaultCostCentreKey and DefaultCostCentreID are separate read-write strings with
        /// separate DispIds. Nothing in this interface ties one to the other.
        /// </summary>
        [DispIdAttribute(1745027165)]
        string DefaultCostCentreKey {
            [DispIdAttribute(1745027165)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1745027165)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(1745027164)]
        TextList CostCentreIDs {
            [DispIdAttribute(1745027164)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispIdAttribute(1745027163)]
        string DefaultCostCentreID {
            [DispIdAttribute(1745027163)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1745027163)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(1745027162)]
        string DefaultCostUnitKey {
            [DispIdAttribute(1745027162)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1745027162)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(1745027161)]
        TextList CostUnitIDs {
            [DispIdAttribute(1745027161)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispIdAttribute(1745027160)]
        string DefaultCostUnitID {
            [DispIdAttribute(1745027160)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1745027160)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(1745027168)]
        string VatCodeKey {
            [DispIdAttribute(1745027168)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispIdAttribute(1745027168)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Condensed is the last declared member. Inserting or reordering members above it would
        /// shift the vtable slots that early-bound callers rely on.
        /// </summary>
        [DispIdAttribute(1745027171)]
        bool Condensed {
            [DispIdAttribute(1745027171)]
            get;
            [DispIdAttribute(1745027171)]
            [param: In()]
            set;
        }
    }
}
