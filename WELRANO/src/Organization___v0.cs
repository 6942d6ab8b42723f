/*
 * Declares a COM interface whose implementation is an external COM object; managed code only calls
 * through it. A caller casts a COM object to this type and calls its members, and the runtime
 * callable wrapper forwards each call across the COM boundary. The wrapper marshals strings as
 * BSTRs, object-typed members as interface pointers, DateTime values as COM DATE values and bool
 * as VARIANT_BOOL. The members fall into lifecycle calls (Connect, Clear, Load, Save, Delete,
 * Undo, SaveAndReturnKey, Exists), get-only state flags and object properties, and read-write
 * string and date fields, so any edit must keep the declaration in step with the object's type
 * library.
 */
namespace WELRANO {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The GUID is the interface ID: casting a COM object to this type makes the runtime call
    /// QueryInterface with it, and if the object does not support that ID the cast throws
    /// InvalidCastException, so the value must not change. The TypeLibType value 16 is the FHidden
    /// flag of TypeLibTypeFlags, which marks the type as not to be shown by type browsers. No
    /// InterfaceType attribute is given, so the runtime treats the interface as dual and calls can
    /// go either through the vtable or through IDispatch by DispId.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("5DBA96FC-857A-11D4-8400-00A0C9CA15AD")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(16)))]
    public interface Organization___v0 {

        /// <summary>
        /// Declaration order here is the vtable order for early-bound calls, so inserting, removing
        /// or reordering any member shifts every later slot and sends calls to the wrong COM
        /// method, even though the code still compiles. DispIds only steer late-bound IDispatch
        /// calls; in this interface those starting 0x6003 belong to methods and those starting
        /// 0x6803 to properties. Connect is the one member that accepts an Administration, passed
        /// as an interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x6003002e)]
        void Connect([In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Administration Administration);

        /// <summary>
        /// Get-only, so the object handed to Connect cannot be replaced through this property;
        /// whether it returns that same object is up to the COM implementation.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x6803001f)]
        Administration Administration {
            // Each accessor repeats its property's DispId so that getter and setter map to one
            // dispatch member, and the return-targeted MarshalAs makes the result arrive as an
            // interface pointer.
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.InteropServices.DispIdAttribute(0x6803001f)]
            get;
        }

        /// <summary>
        /// Clear, Load, Save, Delete and Undo return void without PreserveSig, so a failing HRESULT
        /// is not returned but thrown by the runtime as an exception, usually COMException; callers
        /// must catch rather than test a result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x6003002f)]
        void Clear();

        /// <summary>
        /// Load takes the key as an int, while the OrganizationID property and Exists use strings,
        /// so a value read from OrganizationID must be converted first, for example "42" parsed to
        /// 42.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60030030)]
        void Load([In] int OrganizationID);

        [System.Runtime.InteropServices.DispIdAttribute(0x60030031)]
        void Save();

        [System.Runtime.InteropServices.DispIdAttribute(0x60030032)]
        void Delete();

        [System.Runtime.InteropServices.DispIdAttribute(0x60030033)]
        void Undo();

        /// <summary>
        /// Read-only: the BSTR comes back as a managed string, and no member of this interface sets
        /// it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x6803001e)]
        string Database {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispIdAttribute(0x6803001e)]
            get;
        }

        /// <summary>
        /// IsNew, IsDeleted, IsChanged and IsValid have only getters, so they can be read but not
        /// written through this interface. Each crosses as a VARIANT_BOOL, where 0 becomes false
        /// and -1 becomes true.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x6803001d)]
        bool IsNew {
            [System.Runtime.InteropServices.DispIdAttribute(0x6803001d)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(0x6803001c)]
        bool IsDeleted {
            [System.Runtime.InteropServices.DispIdAttribute(0x6803001c)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(0x6803001b)]
        bool IsChanged {
            [System.Runtime.InteropServices.DispIdAttribute(0x6803001b)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(0x6803001a)]
        bool IsValid {
            [System.Runtime.InteropServices.DispIdAttribute(0x6803001a)]
            get;
        }

        /// <summary>
        /// Comes back as one BSTR; any structure inside the text is set by the COM object, not by
        /// this declaration.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x68030019)]
        string BrokenRules {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispIdAttribute(0x68030019)]
            get;
        }

        /// <summary>
        /// Addresses, Persons and the later Notes, CustomTables and CustomFields are get-only
        /// object properties: callers work with the returned interface pointers and cannot assign
        /// new ones.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x68030018)]
        Addresses Addresses {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.InteropServices.DispIdAttribute(0x68030018)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(0x68030017)]
        Persons Persons {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.InteropServices.DispIdAttribute(0x68030017)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(0x68030016)]
        string CustomerID {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispIdAttribute(0x68030016)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(0x68030015)]
        string SupplierID {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispIdAttribute(0x68030015)]
            get;
        }

        /// <summary>
        /// LanguageIDs and CountryIDs are get-only TextList objects, while LanguageID and CountryID
        /// further down are read-write strings with DispIds of their own.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x68030014)]
        TextList LanguageIDs {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.InteropServices.DispIdAttribute(0x68030014)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(0x68030013)]
        TextList CountryIDs {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.InteropServices.DispIdAttribute(0x68030013)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(0x68030012)]
        string OrganizationID {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispIdAttribute(0x68030012)]
            get;
            // For each string setter here the marshaler allocates a BSTR copy of the managed
            // string for the call and frees it afterwards; a null string is sent as a null BSTR.
            // Every read-write string property in this interface follows this pattern.
            [System.Runtime.InteropServices.DispIdAttribute(0x68030012)]
            [param: In] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(0x68030011)]
        string ShortName {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispIdAttribute(0x68030011)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x68030011)]
            [param: In] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(0x68030010)]
        string Homepage {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispIdAttribute(0x68030010)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x68030010)]
            [param: In] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(0x6803000f)]
        string LanguageID {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispIdAttribute(0x6803000f)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x6803000f)]
            [param: In] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(0x6803000e)]
        string CountryID {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispIdAttribute(0x6803000e)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x6803000e)]
            [param: In] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(0x6803000d)]
        string Name {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispIdAttribute(0x6803000d)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x6803000d)]
            [param: In] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(0x6803000c)]
        string Street1 {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispIdAttribute(0x6803000c)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x6803000c)]
            [param: In] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(0x6803000b)]
        string Street2 {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispIdAttribute(0x6803000b)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x6803000b)]
            [param: In] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(0x6803000a)]
        string Zipcode {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispIdAttribute(0x6803000a)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x6803000a)]
            [param: In] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(0x68030009)]
        string City {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispIdAttribute(0x68030009)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x68030009)]
            [param: In] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(0x68030008)]
        string Telephone {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispIdAttribute(0x68030008)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x68030008)]
            [param: In] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(0x68030007)]
        string Fax {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispIdAttribute(0x68030007)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x68030007)]
            [param: In] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(0x68030006)]
        string E_Mail {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispIdAttribute(0x68030006)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x68030006)]
            [param: In] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(0x68030005)]
        string MobilePhone {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispIdAttribute(0x68030005)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x68030005)]
            [param: In] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(0x68030004)]
        string CocRegistration {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispIdAttribute(0x68030004)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x68030004)]
            [param: In] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(0x68030003)]
        string CocCity {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispIdAttribute(0x68030003)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x68030003)]
            [param: In] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// CocDate and VATVerificationDate have no MarshalAs, so DateTime uses its default COM
        /// form, the DATE type: a double whose whole part counts days and whose fraction is the
        /// time of day, so noon adds 0.5.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x68030002)]
        System.DateTime CocDate {
            [System.Runtime.InteropServices.DispIdAttribute(0x68030002)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x68030002)]
            [param: In]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(0x68030001)]
        string VATNumber {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispIdAttribute(0x68030001)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x68030001)]
            [param: In] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        [System.Runtime.InteropServices.DispIdAttribute(0x68030000)]
        System.DateTime VATVerificationDate {
            [System.Runtime.InteropServices.DispIdAttribute(0x68030000)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x68030000)]
            [param: In]
            set;
        }

        /// <summary>
        /// FullAddress has no setter, so unlike the address fields declared above it cannot be
        /// assigned.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x68030036)]
        string FullAddress {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispIdAttribute(0x68030036)]
            get;
        }

        /// <summary>
        /// A COM property getter that takes an argument cannot be declared as a C# property, so it
        /// appears here as a get_ method with a 0x6803 property DispId. Index is an [In, Out] ref
        /// short, so the callee can write a value back into the caller's variable. The Optional and
        /// DefaultParameterValue attributes let late-bound callers and COM-aware C# callers leave
        /// it out, in which case 0 is passed.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(0x68030035)]
        string get_FullDeliveryAddress([In] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.DefaultParameterValueAttribute(((short)(0)))] ref short Index);

        /// <summary>
        /// Read-write string: the getter returns a BSTR and the setter sends the whole string in
        /// one call; a failure in either direction arrives as an exception like in other members.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x68030034)]
        string XML {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispIdAttribute(0x68030034)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x68030034)]
            [param: In] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// The DispIds here run 0x39, 0x38, 0x37 for Notes, CustomTables and CustomFields, and
        /// DateCreated and LastUpdate follow with 0x3b and 0x3a. That order is harmless because
        /// DispIds only guide IDispatch, but the declaration order must still match the vtable.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x68030039)]
        Notes Notes {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.InteropServices.DispIdAttribute(0x68030039)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(0x68030038)]
        CustomTables CustomTables {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.InteropServices.DispIdAttribute(0x68030038)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(0x68030037)]
        CustomFields CustomFields {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.InteropServices.DispIdAttribute(0x68030037)]
            get;
        }

        /// <summary>
        /// DateCreated and LastUpdate have only getters and cross as DATE values.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x6803003b)]
        System.DateTime DateCreated {
            [System.Runtime.InteropServices.DispIdAttribute(0x6803003b)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(0x6803003a)]
        System.DateTime LastUpdate {
            [System.Runtime.InteropServices.DispIdAttribute(0x6803003a)]
            get;
        }

        /// <summary>
        /// All three strings go in as BSTRs; FolderName is a C# optional parameter, so a caller
        /// that leaves it out passes an empty string rather than null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60030054)]
        void AddDocumentLink([In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string DocumentName, [In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string DocumentPath, [In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FolderName = "");

        /// <summary>
        /// Unlike Save, this call hands back a string the caller can keep, converted from the
        /// returned BSTR; a failure is thrown rather than signalled by the result.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispIdAttribute(0x60030072)]
        string SaveAndReturnKey();

        /// <summary>
        /// BusinessID is declared after SaveAndReturnKey, so its accessors take the vtable slots
        /// after that method; moving it would also shift the slot of Exists.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x68030073)]
        string BusinessID {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispIdAttribute(0x68030073)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(0x68030073)]
            [param: In] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Exists takes the ID as a string, like the OrganizationID property rather than Load's
        /// int, and returns a VARIANT_BOOL mapped to bool; a failing HRESULT still surfaces as an
        /// exception, not as false.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60030094)]
        bool Exists([In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string OrganizationID);
    }
}
