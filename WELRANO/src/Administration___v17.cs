/*
 * Declares the managed view of an existing COM interface, so .NET code can call an external object
 * through it. The object is opened with Connect or ConnectAdmin, each taking a target and user and
 * password strings. It then exposes read-only settings, editable string fields committed with
 * Save, VAT conversions, and further COM interfaces handed out by New… methods and Get…
 * properties. No member has a managed body: the runtime routes every call to the COM object behind
 * the wrapper, with strings as BSTRs and money or percentages as COM currency. The declarations
 * enforce no call order and keep no managed state; state such as the connection behind IsConnected
 * lives in the COM object.
 */
namespace WELRANO {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport plus this GUID makes the runtime treat the interface as defined by COM. Casting a
    /// COM object to it issues QueryInterface for this IID, so the GUID must stay exactly as
    /// written or the cast throws InvalidCastException. No InterfaceType attribute is given, so the
    /// interface is treated as dual, and early-bound calls go through vtable slots taken from the
    /// declaration order. Inserting, removing or reordering members shifts every later slot and
    /// sends calls to the wrong COM function.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("912A46CD-7AE5-4FDE-87BC-40F689814292")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(16)))]
    [System.Runtime.InteropServices.ComConversionLossAttribute()]
    public interface Administration___v17 {
        
        /// <summary>
        /// The three arguments travel one way as BSTRs, and a null string arrives as a null BSTR.
        /// Because the method is not marked PreserveSig, any failure HRESULT the COM object returns
        /// is turned into a managed exception (COMException or a mapped type). A failed connection
        /// therefore shows up as a throw, not as a return value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809387)]
        void Connect([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Database, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string User, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Password);
        
        /// <summary>
        /// The ObjectID is marked In and Out and passed by ref, so the marshaller sends it as a
        /// BSTR and copies the BSTR back into the caller's variable after the call. Callers must
        /// pass a variable, not a literal, and should expect it to hold whatever string the COM
        /// object leaves there. The bool result crosses as a VARIANT_BOOL (true is -1, false is 0),
        /// which the runtime converts to a .NET bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809388)]
        bool CanRead([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string ObjectID);
        
        /// <summary>
        /// Same marshalling as CanRead: the ref string is copied in and back out, so the caller's
        /// variable may differ after the call, and the result arrives as a converted VARIANT_BOOL.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809389)]
        bool CanWrite([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string ObjectID);
        
        /// <summary>
        /// Takes no arguments and returns nothing, so any effect is on state inside the COM object;
        /// errors arrive as exceptions, as with every non-PreserveSig member here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809390)]
        void Refresh();

        /// <summary>
        /// A read-write property keeps one DispId on the declaration and on both accessors, and
        /// late-bound callers use that number to reach get or set. Changing it on one accessor
        /// alone would split the property in IDispatch terms.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027090)]
        bool KeepConnection {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027090)]
            get;
            // The In attribute makes the new value travel one way; nothing is copied back to the
            // caller.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027090)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Read-only in this interface, with no setter and no managed backing. Assigning Database
        /// from C# does not compile, and the name is set only through the Database argument of
        /// Connect, if at all.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027089)]
        string Database {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027089)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// A 16-bit signed value, so only -32768 to 32767 can be passed or returned. Wider integers
        /// must be checked or narrowed by the caller before assignment.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
        short FiscalYear {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Read-only 16-bit values; nothing in the declaration relates MinPeriodNumber to
        /// MaxPeriodNumber, so callers should not assume an ordering without checking the returned
        /// numbers.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
        short MinPeriodNumber {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027086)]
        short MaxPeriodNumber {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027086)]
            get;
        }
        
        /// <summary>
        /// Flag properties such as this one are getter-only, so managed code can read but not
        /// change them through this interface. Each read is a separate COM call, so a caller that
        /// needs a stable value across several uses should read it once into a local.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
        bool NegativeValuesInLedger {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
            get;
        }
        
        /// <summary>
        /// String getters return a BSTR that the marshaller copies into a new .NET string, and it
        /// frees the BSTR afterwards. The returned string does not track later changes inside the
        /// COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
        string Legislation {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
        bool SpecifyQuantities {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
        bool NegativeQuantities {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
            get;
        }
        
        /// <summary>
        /// Getter-only, like the other settings flags. Reading it costs a COM round trip, with the
        /// VARIANT_BOOL converted to bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
        bool VatEnabled {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
            get;
        }
        
        /// <summary>
        /// Exposed as a plain string rather than an enum, so any validation of its content has to
        /// happen in the calling code.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
        string VatDeclarationPeriod {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
        bool ICTListing {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
            get;
        }
        
        /// <summary>
        /// SpecialName and the get_ prefix mark this as the getter of an indexed property, which C#
        /// cannot declare by name, so it is called as an ordinary method. The enum index is passed
        /// by ref with In and Out, meaning a variable is required and its value is copied back
        /// after the call. The result is COM currency: a 64-bit integer scaled by 10,000. A decimal
        /// 2.5 crosses as 25000, and precision past four decimal places cannot be carried.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)]
        decimal get_CreditSqueezePerc([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref CreditSqueezeTypes Index);
        
        /// <summary>
        /// The setter half of an indexed-style property, taking its value by ref with In and Out,
        /// so C# must pass a bool variable with the ref keyword. The variable's value is copied
        /// back after the call. MultipleEvents_ByVal has a different DispId, so COM treats the two
        /// as separate members.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
        void set_MultipleEvents([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref bool value);
        
        /// <summary>
        /// Another indexed getter called as a method: the VAT code ID is passed by ref as a BSTR in
        /// both directions, and the caller's string may be replaced on return. The percentage comes
        /// back as COM currency, limited to four decimal places, like get_CreditSqueezePerc.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName()]
        [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)]
        decimal get_VatCodePerc([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string VatCodeID);
        
        /// <summary>
        /// Has the same shape as Connect but takes AdminID where Connect takes Database, under its
        /// own DispId. Failures surface as exceptions, and the credentials travel as one-way BSTRs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809438)]
        void ConnectAdmin([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string AdminID, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string User, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Password);
        
        /// <summary>
        /// Returns nothing, so the only outcome a caller sees is success or an exception. Any
        /// validation state has to be read separately, for example through members such as IsValid
        /// and BrokenRules.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809439)]
        void Save();

        /// <summary>
        /// BrokenRules is a single string rather than a collection, so callers that need separate
        /// entries must split it themselves.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027133)]
        string BrokenRules {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027133)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// A getter-only bool; each read is a fresh COM call, so its value can change between reads
        /// if the COM object's state changes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027132)]
        bool IsValid {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027132)]
            get;
        }
        
        /// <summary>
        /// The Net…Price flags are independent getter-only members with their own DispIds.
        /// NetProductPrice, further down, follows the same pattern.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027131)]
        bool NetCustomerPrice {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027131)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027130)]
        bool NetPriceListPrice {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027130)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027129)]
        bool NetStandardPrice {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027129)]
            get;
        }
        
        /// <summary>
        /// Write-only: there is no getter, so reading CurrencySelector from C# does not compile.
        /// The enum crosses as its underlying integer, so any value cast into the enum type is
        /// passed on unchecked by the marshaller.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027128)]
        WELRANO.CurrencySelectorTypes CurrencySelector {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027128)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Read-write string properties such as AdminID, Name and the address fields marshal each
        /// value as a one-way BSTR per call. Assigning null sends a null BSTR; how the COM object
        /// treats that is decided on its side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027127)]
        string AdminID {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027127)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027127)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Name and the address, ZIP code, city and VAT number properties below follow one pattern:
        /// a getter returning a copied BSTR and an In setter. A read right after a write is a new
        /// COM call, not a cached value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027126)]
        string Name {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027126)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027126)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027125)]
        string Street1 {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027125)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027125)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027124)]
        string Street2 {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027124)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027124)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027123)]
        string Zipcode {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027123)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027123)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027122)]
        string City {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027122)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027122)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027121)]
        string VATNumber {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027121)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027121)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Read-only string. It is fetched from the COM object on every access, so callers
        /// comparing it repeatedly should cache it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027120)]
        string MBCVersion {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027120)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Returned as one BSTR, so the caller receives the whole text at once. Parsing it is left
        /// to the calling code.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027119)]
        string XML {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027119)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// DispIds do not rise with declaration order here: this one is higher than the members
        /// after it. Late-bound callers find members by DispId and early-bound callers by position,
        /// so neither the numbers nor the order may be rearranged to look tidy.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027168)]
        string PreferredWarehouseIDx {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027168)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Getter-only string with no setter in this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027169)]
        string ModuleActivationKey {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027169)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Currency-marshalled, so the value carries at most four decimal places and must fit a
        /// 64-bit count of ten-thousandths. For example, 0.05 crosses as 500.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027174)]
        decimal MaxAllowedPaymentDifference {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027174)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
        }
        
        /// <summary>
        /// Write-only. There is no getter, and ErrorLogFilePath is a separate member with its own
        /// DispId, so reading ErrorLogFilePath is a different call from anything done by this
        /// setter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027172)]
        string ErrorLogFolder {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027172)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Getter-only string, fetched from the COM object on each access.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027171)]
        string ErrorLogFilePath {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027171)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Read-only and evaluated by the COM object on each access. The interface offers no event
        /// or callback for connection changes, so code has to poll it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027170)]
        bool IsConnected {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027170)]
            get;
        }
        
        /// <summary>
        /// The New… factory methods return a COM interface pointer that the runtime wraps in a
        /// runtime callable wrapper. The caller holds a reference through that wrapper, which is
        /// released when it is collected or when Marshal.ReleaseComObject is called. Because the
        /// return is marked Interface, the returned object must support the declared managed
        /// interface or the call fails.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809488)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        WELRANO.CostCentres2 NewCostCentres();
        
        /// <summary>
        /// Same factory pattern as NewCostCentres: a wrapped COM interface is returned and the
        /// caller owns the wrapper's reference.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809489)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        WELRANO.CostUnits2 NewCostUnits();
        
        /// <summary>
        /// Same factory pattern, returning the Employees interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809490)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        WELRANO.Employees NewEmployees();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809491)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        WELRANO.HourTypes NewHourTypes();
        
        /// <summary>
        /// Same factory pattern; the numbered interface type Products2 must match what the COM
        /// object actually hands back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809492)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        WELRANO.Products2 NewProducts();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809493)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        WELRANO.Projects NewProjects();

        /// <summary>
        /// A property rather than a method, so it is read without parentheses. Each read makes a
        /// new COM call that returns a wrapped TextList interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027175)]
        WELRANO.TextList Databases {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027175)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Factory methods with consecutive DispIds; the vtable slot for each still comes from
        /// where it sits in this declaration.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809534)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        WELRANO.Actions NewActions();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809535)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        WELRANO.SpecPrices NewSpecPrices();

        /// <summary>
        /// Set-only and by value, unlike set_MultipleEvents which takes its value by ref. It has a
        /// separate DispId, so the two are distinct COM members even though their names match.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027264)]
        bool MultipleEvents_ByVal {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027264)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Factory method returning a wrapped PurchaseInfoSet interface, with the same ownership
        /// rules as the other New… methods.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809577)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        WELRANO.PurchaseInfoSet NewPurchaseInfoSet();
        
        /// <summary>
        /// The optional parameter's default of empty string is compiled into each calling site, so
        /// C# callers that omit OutputFolder pass an empty BSTR. The bool result crosses as
        /// VARIANT_BOOL, and errors reported through HRESULT still arrive as exceptions rather than
        /// false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809618)]
        bool GeneratePreferencesFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string OutputFolder = "");

        /// <summary>
        /// Getter-only flags; each read is its own COM call converting VARIANT_BOOL to bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027349)]
        bool NetProductPrice {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027349)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027350)]
        bool TimesheetForAllProjectTypes {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027350)]
            get;
        }
        
        /// <summary>
        /// The AutoNum… flags are separate getters with their own DispIds, so reading one says
        /// nothing about the others.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027352)]
        bool AutoNumCustomers {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027352)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027351)]
        bool AutoNumSuppliers {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027351)]
            get;
        }
        
        /// <summary>
        /// Getter-only, like the other VAT-related flags.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027354)]
        bool VatOnCreditSqueeze {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027354)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027353)]
        bool VatPerCustomerInvoiceLine {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027353)]
            get;
        }
        
        /// <summary>
        /// Takes a string and returns COM currency, so the percentage arrives with at most four
        /// decimal places; 21 arrives as the scaled integer 210000 and comes back as decimal 21.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809671)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)]
        decimal GetVatPercForTextListValue([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string TextListValue);
        
        /// <summary>
        /// Mirrors the signature of GetVatPercForTextListValue in the other direction: the decimal
        /// goes in as COM currency, and a value with more than four decimal places cannot be
        /// carried as given. Nothing in the declaration guarantees that the two methods invert each
        /// other.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809672)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetTextListValueForVatPerc([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)] decimal VatPerc);
        
        /// <summary>
        /// Factory method returning a wrapped ProjectGroup interface, with the same ownership rules
        /// as the other New… methods.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809673)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        WELRANO.ProjectGroup NewProjectGroup();
        
        /// <summary>
        /// Getter-only bool, read fresh from the COM object on every access.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027402)]
        bool CostSpecPerOrderLine {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027402)]
            get;
        }
        
        /// <summary>
        /// Takes and returns nothing; its effect is entirely inside the COM object, and any failure
        /// shows as an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809720)]
        void EmptyConnectionPool();

        /// <summary>
        /// A property despite the Get prefix, so it is read as GetUBCDllPath without parentheses.
        /// Writing it as a method call does not compile.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027453)]
        string GetUBCDllPath {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027453)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Getter-only bool, read fresh from the COM object on every access.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027452)]
        bool AutoNumPersons {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027452)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027451)]
        bool VatPerSupplierInvoiceLine {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027451)]
            get;
        }
        
        /// <summary>
        /// Pairs by name with the DocumentManagement getter below, but the two are separate COM
        /// calls. Nothing here makes one depend on the other.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027450)]
        bool HasDocumentManagement {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027450)]
            get;
        }
        
        /// <summary>
        /// Returns a wrapped interface on each read. Holding the returned reference avoids
        /// repeating the COM call and creating further wrappers.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027449)]
        WELRANO.DocumentManagement DocumentManagement {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027449)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027454)]
        bool HasIntrastat {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027454)]
            get;
        }
        
        /// <summary>
        /// A property despite its Get prefix. It returns AdministrationTools, which is a different
        /// type with a different DispId from the Tools property at the end of the interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027455)]
        WELRANO.AdministrationTools GetTools {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027455)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Read-write string with one DispId shared by both accessors. The setter sends a one-way
        /// BSTR, and the getter returns a new .NET string copy.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027459)]
        string UBCPrefs {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027459)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027459)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Factory method for the numbered Project2 interface, which is separate from NewProjects'
        /// Projects type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809787)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        WELRANO.Project2 NewProject2();
        
        /// <summary>
        /// Accessed as a property, without parentheses. Each read returns a wrapped
        /// SupplierInvoiceTools interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027520)]
        WELRANO.SupplierInvoiceTools GetSupplierInvoiceTools {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027520)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Getter-only bool, read fresh from the COM object on every access.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027533)]
        bool HasWorkflowManagement {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027533)]
            get;
        }
        
        /// <summary>
        /// The last vtable slot in this declaration. New members can only be appended after it if
        /// they match the COM interface's own layout, since anything inserted earlier shifts the
        /// slots.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027530)]
        WELRANO.Tools Tools {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027530)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }
}
