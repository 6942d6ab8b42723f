/*
 * Declares a COM interface that managed code uses to reach an external object holding one record's
 * text, flag, date, currency and list values, plus methods that take no argument, one string or
 * one interface. No member has a managed body: each call becomes a COM call on the underlying
 * object. Strings cross as BSTR, interface-typed values as COM interface pointers, the decimal as
 * OLE CURRENCY and dates as OLE DATE. Early-bound calls go through vtable slots taken from
 * declaration order, and late-bound calls go by DispId, so the member order and every DispId
 * together form the contract with the COM side.
 */
namespace WELRANO {

/// <summary>
/// ComImport marks the interface as defined by COM, so the runtime supplies every call. With no
/// InterfaceType attribute it is treated as dual, and vtable slots follow the order of the members
/// below, so inserting, removing or reordering members makes calls land on the wrong native method.
/// The Guid is the interface identifier requested through QueryInterface when a COM object is cast
/// to this type; if the object does not answer to it, the cast throws InvalidCastException. FHidden
/// flags the type as hidden from type library browsers.
/// </summary>
[System.Runtime.InteropServices.ComImport()]
[System.Runtime.InteropServices.Guid("B51FE99D-BAB0-4A7A-82BF-B738E81E469D")]
[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
public interface Supplier___v7 {
    
    /// <summary>
    /// InternalCall here means no managed body exists and the runtime routes the call into COM. The
    /// argument is marked In, so the interface pointer travels into the call only and nothing is
    /// marshaled back. A null argument crosses as a null pointer. The parameter type matches what
    /// the Administration getter below returns.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispIdAttribute(1610809391)]
    void Connect([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] WELRANO.Administration Administration);
    
    /// <summary>
    /// Only a getter is declared, so this value cannot be assigned through the interface. The
    /// runtime wraps the returned COM interface pointer in a callable wrapper, and a null pointer
    /// comes back as null.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027103)]
    WELRANO.Administration Administration {
        // The accessor repeats its property's DispId, as every accessor in this interface does, so
        // a late-bound read by that identifier reaches this getter.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027103)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        get;
    }
    
    /// <summary>
    /// Clear, Save, Delete and Undo take no arguments and return nothing visible. Signatures are
    /// not preserved, so a failing HRESULT from the COM object surfaces as a thrown exception, not
    /// a return value, and callers must catch exceptions to detect failure.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispIdAttribute(1610809392)]
    void Clear();
    
    /// <summary>
    /// The identifier is copied into a BSTR allocated for the call and released afterwards. In
    /// keeps the transfer one-way, and a null string crosses as a null BSTR. How the COM object
    /// treats an unknown or null identifier is decided entirely on its side.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispIdAttribute(1610809393)]
    void Load([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string SupplierID);
    
    /// <summary>
    /// Save differs from SaveAndReturnKey further down only in that the latter returns a string, so
    /// a caller that needs a value back from the save call uses that member instead.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispIdAttribute(1610809394)]
    void Save();
    
    /// <summary>
    /// Like every method here, Delete runs synchronously on the calling thread until the COM object
    /// returns; no asynchronous form is declared.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispIdAttribute(1610809395)]
    void Delete();
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispIdAttribute(1610809396)]
    void Undo();
    
    /// <summary>
    /// A read-only string: each read makes a fresh COM call whose returned BSTR the runtime copies
    /// into a new managed string and then frees, so the managed copy keeps no link to the COM
    /// value.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027102)]
    string Database {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027102)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        get;
    }
    
    /// <summary>
    /// With no MarshalAs, a bool on a COM interface travels as a two-byte VARIANT_BOOL where true
    /// is -1 and false is 0. The runtime maps 0 to false and any other value to true.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027101)]
    bool IsNew {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027101)]
        get;
    }
    
    /// <summary>
    /// IsNew, IsDeleted, IsChanged and IsValid have getters only, so managed code reads but never
    /// assigns them through this interface. Nothing is cached on the managed side, and each read
    /// asks the COM object again.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027100)]
    bool IsDeleted {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027100)]
        get;
    }
    
    /// <summary>
    /// Two reads separated by other calls may disagree, because every access goes back to the COM
    /// object for its current answer.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027099)]
    bool IsChanged {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027099)]
        get;
    }
    
    /// <summary>
    /// Read-only like the flags beside it; its value comes wholly from the COM implementation.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027098)]
    bool IsValid {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027098)]
        get;
    }
    
    /// <summary>
    /// A read-only string returned as a BSTR. An empty result and a null BSTR reach managed code
    /// differently: the first as an empty string, the second as null.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027097)]
    string BrokenRules {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027097)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        get;
    }
    
    /// <summary>
    /// The getter returns a TextList interface pointer. If the COM side hands back the same object
    /// on two reads, the runtime reuses a single wrapper, so reference equality between reads
    /// reflects the COM object's identity.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027096)]
    WELRANO.TextList PaymentConditionIDs {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027096)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        get;
    }
    
    /// <summary>
    /// Like the other TextList properties, this one has no setter, so the list object itself cannot
    /// be replaced through this interface.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027095)]
    WELRANO.TextList DeliveryConditionIDs {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027095)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        get;
    }
    
    /// <summary>
    /// Read-only TextList, marshaled as a COM interface pointer and wrapped on each read.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027094)]
    WELRANO.TextList CurrencyIDs {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027094)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        get;
    }
    
    /// <summary>
    /// Another read-only TextList getter, with the same marshaling and identity behavior as the
    /// ones above.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027093)]
    WELRANO.TextList SupplierGroupIDs {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027093)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        get;
    }
    
    /// <summary>
    /// Read-only TextList; a null pointer from the COM side arrives as null, so callers should
    /// check before use.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027092)]
    WELRANO.TextList AccountIDs {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027092)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        get;
    }
    
    /// <summary>
    /// Last TextList in this group; BankCountryIDs further down follows the same pattern.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027091)]
    WELRANO.TextList VatScenarioIDs {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027091)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        get;
    }
    
    /// <summary>
    /// Unlike the list properties, Organization can be replaced. The setter passes an interface
    /// pointer into the call only, and the getter wraps whatever pointer the COM object returns.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027090)]
    WELRANO.Organization Organization {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027090)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        get;
        // The setter carries In and MarshalAs Interface so the value crosses as a plain COM
        // interface pointer, not a variant.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027090)]
        [param: System.Runtime.InteropServices.In()]
        [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        set;
    }
    
    /// <summary>
    /// A readable and writable string. The getter and setter share one DispId, and late-bound
    /// callers tell them apart by the property-get or property-put flag on the dispatch call.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027089)]
    string SupplierID {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027089)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        get;
        // The setter copies the managed string into a new BSTR for the call. Later changes to
        // managed variables do not reach the COM object until the property is set again.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027089)]
        [param: System.Runtime.InteropServices.In()]
        [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        set;
    }
    
    /// <summary>
    /// Every string property from here through SupplierGroupID follows one pattern: the getter
    /// returns a BSTR that the runtime copies and frees, and the setter sends an In BSTR. A null
    /// managed string is sent as a null BSTR.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
    string Description {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        get;
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
        [param: System.Runtime.InteropServices.In()]
        [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        set;
    }
    
    /// <summary>
    /// A read-write string; it is distinct from the BankAccounts collection property further down,
    /// which is a separate interface-typed member.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
    string BankAccount {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        get;
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
        [param: System.Runtime.InteropServices.In()]
        [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        set;
    }
    
    /// <summary>
    /// A read-write BSTR string like those around it; see GiroAccountBank further down for the
    /// member with a similar name.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027086)]
    string GiroAccount {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027086)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        get;
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027086)]
        [param: System.Runtime.InteropServices.In()]
        [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        set;
    }
    
    /// <summary>
    /// A single string value; the CurrencyIDs TextList above is a separate read-only member and is
    /// not updated by anything shown here.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
    string CurrencyID {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        get;
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
        [param: System.Runtime.InteropServices.In()]
        [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        set;
    }
    
    /// <summary>
    /// A read-write string; PaymentConditionIDs above is a separate TextList getter.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
    string PaymentConditionID {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        get;
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
        [param: System.Runtime.InteropServices.In()]
        [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        set;
    }
    
    /// <summary>
    /// A read-write string, marshaled as a BSTR in both directions.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
    string DeliveryConditionID {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        get;
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
        [param: System.Runtime.InteropServices.In()]
        [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        set;
    }
    
    /// <summary>
    /// A read-write string; its list counterpart, VatScenarioIDs, is read-only.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
    string VatScenarioID {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        get;
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
        [param: System.Runtime.InteropServices.In()]
        [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        set;
    }
    
    /// <summary>
    /// A read-write string, marshaled as a BSTR both ways like its neighbours.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
    string CustomerIDSupplier {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        get;
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
        [param: System.Runtime.InteropServices.In()]
        [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        set;
    }
    
    /// <summary>
    /// BankName, BankStreet, BankCity and BankCountryID are independent string properties; each set
    /// is its own COM call, so setting all four takes four round trips.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
    string BankName {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        get;
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
        [param: System.Runtime.InteropServices.In()]
        [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        set;
    }
    
    [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
    string BankStreet {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        get;
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
        [param: System.Runtime.InteropServices.In()]
        [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        set;
    }
    
    [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
    string BankCity {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        get;
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
        [param: System.Runtime.InteropServices.In()]
        [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        set;
    }
    
    /// <summary>
    /// A single string; BankCountryIDs, declared right after, is a read-only TextList.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
    string BankCountryID {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        get;
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
        [param: System.Runtime.InteropServices.In()]
        [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        set;
    }
    
    [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
    WELRANO.TextList BankCountryIDs {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        get;
    }
    
    /// <summary>
    /// A read-write string; any format rules for its value, if any, are enforced only by the COM
    /// object.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
    string SwiftAddress {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        get;
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
        [param: System.Runtime.InteropServices.In()]
        [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        set;
    }
    
    /// <summary>
    /// A read-write string kept separate from GiroAccount above, with each crossing as its own
    /// BSTR.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
    string GiroAccountBank {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        get;
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
        [param: System.Runtime.InteropServices.In()]
        [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        set;
    }
    
    /// <summary>
    /// A read-write string; AccountIDs above is the separate read-only list member.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
    string AccountID {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        get;
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
        [param: System.Runtime.InteropServices.In()]
        [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        set;
    }
    
    /// <summary>
    /// Last of the paired string properties. Its DispId sits at the low end of this property group,
    /// which shows that DispIds run in the opposite direction to declaration order here; both must
    /// stay as written.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
    string SupplierGroupID {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        get;
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
        [param: System.Runtime.InteropServices.In()]
        [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        set;
    }
    
    /// <summary>
    /// The getter returns an OLE CURRENCY, a 64-bit integer scaled by 10,000, which the runtime
    /// turns into a decimal. A raw value of 1234567 arrives as 123.4567, so results never carry
    /// more than four decimal places.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027129)]
    decimal TotalUnpaidAmount {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027129)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)]
        get;
    }
    
    /// <summary>
    /// A read-only interface getter; the returned pointer is wrapped for managed use, and a null
    /// pointer arrives as null.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027128)]
    WELRANO.SupplierInfoInvoices UnpaidInvoices {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027128)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        get;
    }
    
    /// <summary>
    /// The whole value crosses as a single BSTR in each direction, so each get or set copies the
    /// full string, and the cost grows with its length.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027127)]
    string XML {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027127)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        get;
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027127)]
        [param: System.Runtime.InteropServices.In()]
        [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        set;
    }
    
    /// <summary>
    /// Read-only, so the CustomFields object cannot be swapped through this interface; only its
    /// wrapper is returned.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027130)]
    WELRANO.CustomFields CustomFields {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027130)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        get;
    }
    
    /// <summary>
    /// A readable and writable bool. Setting it sends a VARIANT_BOOL, with true as -1 and false as
    /// 0.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027131)]
    bool CombineInvoicesForTelebanking {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027131)]
        get;
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027131)]
        [param: System.Runtime.InteropServices.In()]
        set;
    }
    
    /// <summary>
    /// Exists takes one In BSTR and returns a VARIANT_BOOL converted to bool. Its argument marshals
    /// exactly like Load's, though it carries a different name.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispIdAttribute(1610809421)]
    bool Exists([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string SupplierKey);
    
    /// <summary>
    /// Only a setter is declared, so this value can be written but never read back through this
    /// interface; reading it in C# does not compile.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027150)]
    bool IncludeUnpaidInvoices {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027150)]
        [param: System.Runtime.InteropServices.In()]
        set;
    }
    
    /// <summary>
    /// The getter returns an OLE DATE, a double counting days whose fraction is the time of day: a
    /// fraction of 0.25 means 06:00. The value carries no time-zone information.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027152)]
    System.DateTime DateCreated {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027152)]
        get;
    }
    
    /// <summary>
    /// Read-only and marshaled through the same OLE DATE form as DateCreated, with the same
    /// day-and-fraction encoding.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027151)]
    System.DateTime LastUpdate {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027151)]
        get;
    }
    
    /// <summary>
    /// SaveAndReturnKey returns its result as a BSTR, which the runtime copies into a managed
    /// string and frees. A failing HRESULT throws an exception before any string is returned.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispIdAttribute(1610809442)]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
    string SaveAndReturnKey();
    
    /// <summary>
    /// No MarshalAs is given, so OrganizationStates values cross with that type's default
    /// marshaling; the getter and setter share one DispId.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027171)]
    WELRANO.OrganizationStates SupplierState {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027171)]
        get;
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027171)]
        [param: System.Runtime.InteropServices.In()]
        set;
    }
    
    /// <summary>
    /// Read-only interface getter; the member name matches its type name, and each read is a new
    /// COM call.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027172)]
    WELRANO.Fiche28150 Fiche28150 {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027172)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        get;
    }
    
    /// <summary>
    /// A read-only interface-typed collection, separate from the single-string BankAccount property
    /// above.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027173)]
    WELRANO.BankAccounts BankAccounts {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027173)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        get;
    }
    
    /// <summary>
    /// A read-write bool, marshaled as a VARIANT_BOOL in both directions like
    /// CombineInvoicesForTelebanking.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027174)]
    bool IsSubContractor {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027174)]
        get;
        // The setter sends the flag in only; read it back through the getter to see the value the
        // COM object kept.
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027174)]
        [param: System.Runtime.InteropServices.In()]
        set;
    }
}
}
