#pragma warning disable 1591

namespace WELRANO
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// ComImport with this Guid binds the interface to the COM interface with that IID, so the Guid
    /// must stay unchanged. No InterfaceType attribute is given, so the runtime treats the
    /// interface as dual, and declaration order sets the vtable slot order. Members must not be
    /// reordered, inserted or removed. FHidden only hides the type from type-library browsers.
    /// </summary>
    [ComImport()]
    [Guid("4A415D55-E789-4720-AA0B-C44E87C5F6C6")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface Organization___v6
    {
        
        /// <summary>
        /// Administration below has no setter, so Connect is the only member of this interface that
        /// supplies it to the object.
        /// </summary>
        [DispId(0x6003002E)]
        void Connect([In, MarshalAs(UnmanagedType.Interface)] Administration Administration);
        /// <summary>
        /// The getter hands back the COM interface pointer wrapped in a runtime-callable wrapper.
        /// </summary>
        [DispId(0x6803001F)]
        Administration Administration
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(0x6803001F)]
            get;
        }
        [DispId(0x6003002F)]
        void Clear();
        /// <summary>
        /// Load takes the key as an int, while the OrganizationID property and Exists use strings,
        /// so a caller holding the string form must convert it before loading.
        /// </summary>
        [DispId(0x60030030)]
        void Load([In] int OrganizationID);
        [DispId(0x60030031)]
        void Save();
        [DispId(0x60030032)]
        void Delete();
        [DispId(0x60030033)]
        void Undo();
        [DispId(0x6803001E)]
        string Database
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(0x6803001E)]
            get;
        }
        /// <summary>
        /// IsNew, IsDeleted, IsChanged and IsValid have no setters and no MarshalAs, so they use
        /// the default COM bool mapping (VARIANT_BOOL), and managed code can only read them.
        /// </summary>
        [DispId(0x6803001D)]
        bool IsNew
        {
            [DispId(0x6803001D)]
            get;
        }
        [DispId(0x6803001C)]
        bool IsDeleted
        {
            [DispId(0x6803001C)]
            get;
        }
        [DispId(0x6803001B)]
        bool IsChanged
        {
            [DispId(0x6803001B)]
            get;
        }
        [DispId(0x6803001A)]
        bool IsValid
        {
            [DispId(0x6803001A)]
            get;
        }
        /// <summary>
        /// BrokenRules is a single BSTR rather than a collection, so callers get whatever text
        /// layout the COM object produces.
        /// </summary>
        [DispId(0x68030019)]
        string BrokenRules
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(0x68030019)]
            get;
        }
        /// <summary>
        /// Addresses, Persons, LanguageIDs and CountryIDs are read-only, and each returns another
        /// COM interface wrapper rather than a managed collection.
        /// </summary>
        [DispId(0x68030018)]
        Addresses Addresses
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(0x68030018)]
            get;
        }
        [DispId(0x68030017)]
        Persons Persons
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(0x68030017)]
            get;
        }
        [DispId(0x68030016)]
        string CustomerID
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(0x68030016)]
            get;
        }
        [DispId(0x68030015)]
        string SupplierID
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(0x68030015)]
            get;
        }
        [DispId(0x68030014)]
        TextList LanguageIDs
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(0x68030014)]
            get;
        }
        [DispId(0x68030013)]
        TextList CountryIDs
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(0x68030013)]
            get;
        }
        [DispId(0x68030012)]
        string OrganizationID
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(0x68030012)]
            get;
            // The setter copies the managed string into a BSTR that lasts for the call. Each
            // settable string property below repeats this getter-then-setter pair, and that order
            // fixes their two vtable slots.
            [DispId(0x68030012)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(0x68030011)]
        string ShortName
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(0x68030011)]
            get;
            [DispId(0x68030011)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(0x68030010)]
        string Homepage
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(0x68030010)]
            get;
            [DispId(0x68030010)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(0x6803000F)]
        string LanguageID
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(0x6803000F)]
            get;
            [DispId(0x6803000F)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(0x6803000E)]
        string CountryID
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(0x6803000E)]
            get;
            [DispId(0x6803000E)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(0x6803000D)]
        string Name
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(0x6803000D)]
            get;
            [DispId(0x6803000D)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(0x6803000C)]
        string Street1
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(0x6803000C)]
            get;
            [DispId(0x6803000C)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(0x6803000B)]
        string Street2
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(0x6803000B)]
            get;
            [DispId(0x6803000B)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(0x6803000A)]
        string Zipcode
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(0x6803000A)]
            get;
            [DispId(0x6803000A)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(0x68030009)]
        string City
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(0x68030009)]
            get;
            [DispId(0x68030009)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(0x68030008)]
        string Telephone
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(0x68030008)]
            get;
            [DispId(0x68030008)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(0x68030007)]
        string Fax
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(0x68030007)]
            get;
            [DispId(0x68030007)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(0x68030006)]
        string E_Mail
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(0x68030006)]
            get;
            [DispId(0x68030006)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(0x68030005)]
        string MobilePhone
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(0x68030005)]
            get;
            [DispId(0x68030005)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(0x68030004)]
        string CocRegistration
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(0x68030004)]
            get;
            [DispId(0x68030004)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(0x68030003)]
        string CocCity
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(0x68030003)]
            get;
            [DispId(0x68030003)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// DateTime values cross as OLE Automation DATE doubles, whose integer part counts days and
        /// whose fraction is the time of day, so 0.5 is noon.
        /// </summary>
        [DispId(0x68030002)]
        System.DateTime CocDate
        {
            [DispId(0x68030002)]
            get;
            [DispId(0x68030002)]
            [param: In]
            set;
        }
        [DispId(0x68030001)]
        string VATNumber
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(0x68030001)]
            get;
            [DispId(0x68030001)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(0x68030000)]
        System.DateTime VATVerificationDate
        {
            [DispId(0x68030000)]
            get;
            [DispId(0x68030000)]
            [param: In]
            set;
        }
        /// <summary>
        /// FullAddress has no setter, so it cannot be assigned directly from managed code.
        /// </summary>
        [DispId(0x68030036)]
        string FullAddress
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(0x68030036)]
            get;
        }
        /// <summary>
        /// IndexerName maps this C# indexer to the COM member FullDeliveryAddress. COM callers may
        /// omit Index, which then defaults to 0, and the parameter is marshalled in both
        /// directions.
        /// </summary>
        [DispId(0x68030035)]
        [IndexerName("FullDeliveryAddress")]
        string this[
                    [Optional()]
                    [DefaultParameterValue((short)0)]
                    [In, Out]
                    short Index]
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(0x68030035)]
            get;
        }
        /// <summary>
        /// XML is read-write as one BSTR, and this declaration puts no constraint on its content.
        /// </summary>
        [DispId(0x68030034)]
        string XML
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(0x68030034)]
            get;
            [DispId(0x68030034)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// Notes, CustomTables and CustomFields come after XML in the vtable even though their
        /// DispIds are lower, because slot order follows declaration order, not DispId.
        /// </summary>
        [DispId(0x68030039)]
        Notes Notes
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(0x68030039)]
            get;
        }
        [DispId(0x68030038)]
        CustomTables CustomTables
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(0x68030038)]
            get;
        }
        [DispId(0x68030037)]
        CustomFields CustomFields
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(0x68030037)]
            get;
        }
        /// <summary>
        /// DateCreated and LastUpdate have no setters, so managed code can read these timestamps
        /// but not set them.
        /// </summary>
        [DispId(0x6803003B)]
        System.DateTime DateCreated
        {
            [DispId(0x6803003B)]
            get;
        }
        [DispId(0x6803003A)]
        System.DateTime LastUpdate
        {
            [DispId(0x6803003A)]
            get;
        }
        /// <summary>
        /// FolderName is optional with a declared default, so COM callers may pass only
        /// DocumentName and DocumentPath.
        /// </summary>
        [DispId(0x60030054)]
        void AddDocumentLink(
                        [In, MarshalAs(UnmanagedType.BStr)] string DocumentName, 
                        [In, MarshalAs(UnmanagedType.BStr)] string DocumentPath, 
                        [In, MarshalAs(UnmanagedType.BStr)] [Optional()] [DefaultParameterValue("")] string FolderName);
        /// <summary>
        /// Unlike Save, this returns a BSTR. The marshaller copies it into a managed string and
        /// frees the native one.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x60030072)]
        string SaveAndReturnKey();
        /// <summary>
        /// BusinessID is declared after SaveAndReturnKey, so its getter and setter occupy the slots
        /// that follow that method.
        /// </summary>
        [DispId(0x68030073)]
        string BusinessID
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(0x68030073)]
            get;
            [DispId(0x68030073)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// Exists takes the key as a string, unlike Load, which takes an int.
        /// </summary>
        [DispId(0x60030094)]
        bool Exists([In, MarshalAs(UnmanagedType.BStr)] string OrganizationID);
    }
    
    /// <summary>
    /// ComImport on a class with this Guid makes new PaymentConditionClass() create the COM object
    /// by that CLSID. FCanCreate marks the coclass as creatable. ClassInterface None stops the
    /// runtime from generating a class interface, so calls go through the implemented interfaces.
    /// ComSourceInterfaces names the event source interface in its null-separated string form, with
    /// a double null ending the list.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("47E73714-3EEA-11D5-8400-00A0C9CA15AD")]
    [ComSourceInterfaces("WELRANO.__PaymentCondition\0\0")]
    [ComImport()]
    public class PaymentConditionClass : _PaymentCondition, PaymentCondition, __PaymentCondition_Event
    {
        
        /// <summary>
        /// The extern methods have no managed body, and each call is forwarded through the
        /// runtime-callable wrapper to the COM object.
        /// </summary>
        [DispId(0x6003001B)]
        public virtual extern void Connect([In, MarshalAs(UnmanagedType.Interface)] Administration Administration);
        /// <summary>
        /// CanClear returns a bool alongside Clear. Organization___v6 declares no such member.
        /// </summary>
        [DispId(0x6003001C)]
        public virtual extern bool CanClear();
        [DispId(0x6003001D)]
        public virtual extern void Clear();
        /// <summary>
        /// Load here takes a string key, while Organization___v6.Load takes an int.
        /// </summary>
        [DispId(0x6003001E)]
        public virtual extern void Load([In, MarshalAs(UnmanagedType.BStr)] string PaymentConditionID);
        [DispId(0x6003001F)]
        public virtual extern void Save();
        [DispId(0x60030020)]
        public virtual extern void Delete();
        [DispId(0x60030021)]
        public virtual extern void Undo();
        /// <summary>
        /// Exists takes the same string key type as Load on this class.
        /// </summary>
        [DispId(0x6003002B)]
        public virtual extern bool Exists([In, MarshalAs(UnmanagedType.BStr)] string PaymentConditionID);
    }
    
    /// <summary>
    /// Sequential layout with Pack = 4 fixes the field offsets, so fields must not be reordered,
    /// added or retyped. On a 32-bit process, flgNew sits at 0, flgDeleted at 2, and the three BSTR
    /// pointers at 4, 8 and 12. RebateExpirationPeriod sits at 16, RebatePercentage at 20,
    /// InvoiceExpirationPeriod at 28, and the last three pointers at 32, 36 and 40, for 44 bytes in
    /// all. The Guid identifies the record type.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Guid("3D419CB0-BF06-48F0-BAAD-7CF1371F9F7B")]
    public struct PaymentConditionProps
    {
        
        /// <summary>
        /// flgNew and flgDeleted stay 16-bit integers with no bool mapping, so managed code reads
        /// and writes them as numbers.
        /// </summary>
        public short flgNew;
        
        public short flgDeleted;
        
        /// <summary>
        /// Each string field is held natively as a BSTR pointer. Marshalling the struct allocates
        /// and converts these, so their size follows the process pointer width, which is 8 bytes on
        /// 64-bit.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string sRecordID;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string PaymentConditionID;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string Description;
        
        public short RebateExpirationPeriod;
        
        /// <summary>
        /// With Pack = 4, this double aligns to a 4-byte boundary. On 32-bit it starts at 20, right
        /// after the 2-byte RebateExpirationPeriod at 16 and 2 bytes of padding. Default packing
        /// would push it to 24.
        /// </summary>
        public double RebatePercentage;
        
        /// <summary>
        /// InvoiceExpirationPeriod is a 16-bit short like RebateExpirationPeriod. The 2 bytes of
        /// padding after it realign the following pointer to 4 bytes.
        /// </summary>
        public short InvoiceExpirationPeriod;
        
        /// <summary>
        /// ExpirationPeriodStart, AutoPayment and AutoCollection are BSTRs, so whatever values they
        /// carry reach managed code as text, not as numbers or flags.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string ExpirationPeriodStart;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string AutoPayment;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string AutoCollection;
    }
}
#pragma warning restore 1591
