#pragma warning disable 1591

namespace WELRANO
{
    /// <summary>
    /// Creating an instance with new activates the COM class registered under the Guid below, and
    /// FCanCreate marks that class as creatable. ClassInterfaceType.None means no class interface
    /// is generated, so members are reached through _Organization and Organization.
    /// ComSourceInterfaces names __Organization as the event source interface. That string is a
    /// null-separated list of names ended by two nulls, so renaming or moving that interface means
    /// editing the string to match. Implementing __Organization_Event is how the runtime exposes
    /// those COM events to managed code.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("2349BB4B-57D1-11d4-83FF-00A0C9CA15AD")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("WELRANO.__Organization\0\0")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class OrganizationClass : _Organization, Organization, __Organization_Event
    {
        
        /// <summary>
        /// The Administration argument is passed as a COM interface pointer. Every DispId in this
        /// class must stay equal to the one in the COM type library, because late-bound calls are
        /// dispatched by DispId and a mismatch reaches a different member.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809390)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Connect([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Administration Administration);
        
        /// <summary>
        /// Takes nothing and returns nothing, so its effect can only be on state held inside the
        /// COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809391)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Clear();
        
        /// <summary>
        /// The identifier is a 32-bit int marked In, so it travels into COM only and is never
        /// copied back. Exists, further down, takes its identifier as a string instead, so a caller
        /// holding one form must convert it before calling the other.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809392)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Load([System.Runtime.InteropServices.In()] int OrganizationID);
        
        /// <summary>
        /// Returns nothing. SaveAndReturnKey has the same empty parameter list but also hands back
        /// a string from COM, so use that one when the caller needs a value back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809393)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Save();
        
        /// <summary>
        /// Has no parameters, so nothing in the call itself names the record it applies to.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809394)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Delete();
        
        /// <summary>
        /// Like the other void methods here, it reports failure only through an HRESULT, which the
        /// runtime raises as an exception in the caller.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809395)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Undo();
        
        /// <summary>
        /// All three strings go to COM as In-only BSTRs. The third may be omitted: the C# compiler
        /// then inserts the declared default at each call site, so a change to that default reaches
        /// callers only once they are recompiled.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809428)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void AddDocumentLink([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string DocumentName, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string DocumentPath, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FolderName = "");
        
        /// <summary>
        /// The return attribute converts the BSTR produced by COM into a managed string and
        /// releases the native copy. A null BSTR arrives as a null string, so callers should allow
        /// for null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809458)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string SaveAndReturnKey();
        
        /// <summary>
        /// Takes the identifier as a string, matching the OrganizationID string field in the
        /// structs below, whereas Load takes an int. It returns a bool converted from the COM
        /// result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809492)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Exists([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string OrganizationID);
    }
    
    /// <summary>
    /// Sequential layout with Pack=4 keeps fields in declaration order and aligns none to more than
    /// 4 bytes, so reordering, inserting or retyping a field changes the offsets the COM side
    /// reads. With 4-byte pointers, flgNew is at 0, flgDeleted at 2 and sRecordID at 4, and the 17
    /// BSTRs through CocCity end at 72. Each DateTime marshals as an 8-byte OLE DATE, so CocDate
    /// spans 72 to 80. The three BSTRs after it reach 92, and VATVerificationDate ends the struct
    /// at 100.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("48AC41D4-1AE0-4A6D-BB9C-857FE0B1D5F6")]
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
    public struct OrganizationProps
    {
        
        /// <summary>
        /// A 2-byte short rather than a bool. Together with flgDeleted it fills exactly the first 4
        /// bytes, so the first BSTR pointer needs no padding.
        /// </summary>
        public short flgNew;
        
        public short flgDeleted;
        
        /// <summary>
        /// Converting the struct to native memory allocates a BSTR copy of this string, as for
        /// every BSTR field here, and a null string becomes a null BSTR. The holder of that native
        /// block must release it, for example with Marshal.DestroyStructure, or each copy leaks.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string sRecordID;
        
        /// <summary>
        /// Kept as a string, like the parameter of Exists, not as the int that Load accepts.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string OrganizationID;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string ShortName;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string Language;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string Homepage;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string Name;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string Street1;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string Street2;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string Zipcode;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string City;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string Telephone;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string Fax;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string E_Mail;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string MobilePhone;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string CountryID;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string CocRegistration;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string CocCity;
        
        /// <summary>
        /// Sits between BSTR fields. Because Pack=4 caps alignment at 4, this 8-byte DATE starts
        /// right after CocCity with no padding.
        /// </summary>
        public System.DateTime CocDate;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string CustomerID;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string SupplierID;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string VATNumber;
        
        /// <summary>
        /// Last field of this struct. OrganizationProps2 and OrganizationProps3 repeat every field
        /// up to here in the same order, so all three share this 100-byte prefix when pointers are
        /// 4 bytes.
        /// </summary>
        public System.DateTime VATVerificationDate;
    }
    
    /// <summary>
    /// Identical to OrganizationProps through VATVerificationDate, then two more DATE fields. With
    /// 4-byte pointers DateCreated starts at 100 and LastUpdate at 108, giving 116 bytes. Because
    /// of the shared prefix, reading an OrganizationProps from the start of an OrganizationProps2
    /// buffer yields the same values for every common field.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("75C2E994-05B1-41F3-A067-7A5482B291B8")]
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
    public struct OrganizationProps2
    {
        
        public short flgNew;
        
        public short flgDeleted;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string sRecordID;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string OrganizationID;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string ShortName;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string Language;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string Homepage;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string Name;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string Street1;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string Street2;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string Zipcode;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string City;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string Telephone;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string Fax;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string E_Mail;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string MobilePhone;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string CountryID;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string CocRegistration;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string CocCity;
        
        public System.DateTime CocDate;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string CustomerID;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string SupplierID;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string VATNumber;
        
        public System.DateTime VATVerificationDate;
        
        /// <summary>
        /// First field beyond the prefix shared with OrganizationProps. Its offset is what
        /// OrganizationProps3 changes by inserting a field before it.
        /// </summary>
        public System.DateTime DateCreated;
        
        public System.DateTime LastUpdate;
    }
    
    /// <summary>
    /// Repeats OrganizationProps2 except that the BSTR AccountManagerKey sits before DateCreated,
    /// so this struct does not extend OrganizationProps2 as a prefix. With 4-byte pointers
    /// DateCreated moves from 100 to 104, LastUpdate from 108 to 112, and the size from 116 to 120.
    /// Fields past VATVerificationDate must therefore not be read across the two layouts.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("0561F17D-94E1-4B9E-B411-268AE9997233")]
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
    public struct OrganizationProps3
    {
        
        public short flgNew;
        
        public short flgDeleted;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string sRecordID;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string OrganizationID;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string ShortName;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string Language;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string Homepage;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string Name;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string Street1;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string Street2;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string Zipcode;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string City;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string Telephone;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string Fax;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string E_Mail;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string MobilePhone;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string CountryID;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string CocRegistration;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string CocCity;
        
        public System.DateTime CocDate;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string CustomerID;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string SupplierID;
        
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string VATNumber;
        
        public System.DateTime VATVerificationDate;
        
        /// <summary>
        /// The only field OrganizationProps2 lacks. Its place before DateCreated shifts both
        /// trailing dates by one pointer width.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string AccountManagerKey;
        
        /// <summary>
        /// Same meaning of position as in OrganizationProps2 only by name. Its byte offset here is
        /// one pointer later.
        /// </summary>
        public System.DateTime DateCreated;
        
        public System.DateTime LastUpdate;
    }
    
    /// <summary>
    /// Creatable COM collection of Organization objects. It implements IEnumerable, so foreach over
    /// an instance goes through GetEnumerator below. Its listed interfaces are _OrganizationSet and
    /// OrganizationSet, not OrganizationSet___v0. ActiveOrganization, Pos and the XML indexer are
    /// therefore reached by casting to that interface, which issues a QueryInterface and succeeds
    /// only if the COM object answers for its Guid.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("2349BBAD-57D1-11d4-83FF-00A0C9CA15AD")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class OrganizationSetClass : _OrganizationSet, OrganizationSet, System.Collections.IEnumerable
    {
        
        /// <summary>
        /// Uses the same DispId as Connect on OrganizationSet___v0, so late-bound callers reach one
        /// member through either type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809347)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Connect([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Administration Admin);
        
        /// <summary>
        /// DispId 0 is the standard COM default member, the one late-bound clients call when they
        /// index the object directly. UnmanagedType.Struct on an object parameter sends it as a
        /// VARIANT, so an int, a string or another VARIANT-compatible value can be passed. Which of
        /// those the COM object accepts is decided by that object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Organization Item([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// Declared as a method, not a property, so C# callers must write Count() with parentheses.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809348)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int Count();
        
        /// <summary>
        /// DispId -4 is the standard COM member for creating an enumerator. The custom marshaler
        /// wraps the IEnumVARIANT returned by COM in a managed IEnumerator, so each item arrives as
        /// object and has to be cast, for example to Organization. FHidden only keeps the member
        /// out of type-library browsers.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMar" +
            "shalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Shares its DispId with Clear on OrganizationSet___v0, as Connect, Item, Count and
        /// GetEnumerator do with their counterparts, so late-bound calls behave the same through
        /// either type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809349)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Clear();
        
        /// <summary>
        /// Takes no arguments and returns an int produced by the COM object. Nothing in the
        /// signature carries selection criteria, so any criteria must already be held by that
        /// object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809350)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int SelectQBE();
        
        /// <summary>
        /// Takes no index, unlike Item, so the call itself cannot say which member it removes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809351)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Remove();
        
        /// <summary>
        /// MoveFirst, MoveNext, MovePrev and MoveLast each return an Organization interface pointer
        /// wrapped for managed use. A null pointer from COM comes back as null, so a loop that
        /// walks the set with them should check each result for null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809352)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Organization MoveFirst();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809353)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Organization MoveNext();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809354)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Organization MovePrev();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809355)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Organization MoveLast();
    }
    
    /// <summary>
    /// Hidden COM interface for the organization set. FHidden keeps it out of browsers but does not
    /// prevent casting to it. It repeats the collection members of OrganizationSetClass with
    /// identical DispIds and adds ActiveOrganization, Pos and the XML indexer. Because it is
    /// ComImport, declaration order fixes the vtable slots used for early-bound calls, so members
    /// must not be reordered, removed or inserted before existing ones.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.GuidAttribute("5DBA9727-857A-11D4-8400-00A0C9CA15AD")]
    public interface OrganizationSet___v0 : System.Collections.IEnumerable
    {
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809347)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Connect([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Administration Admin);
        
        /// <summary>
        /// Default member with a VARIANT index, the same as Item on OrganizationSetClass.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Organization Item([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809348)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int Count();
        
        /// <summary>
        /// Same enumeration member as on OrganizationSetClass. Its DispId -4 and custom marshaler
        /// are what make foreach work when a caller holds only this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMar" +
            "shalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809349)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Clear();
        
        /// <summary>
        /// Only a getter is declared, so assigning to this property does not compile. The getter
        /// returns the Organization interface pointer, or null when COM hands back a null pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
        Organization ActiveOrganization
        {
            [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Read-write int whose getter and setter share one DispId, as a COM property get and put
        /// pair do. The setter's In marks the value as passed into COM only. Nothing here bounds
        /// its range, so a value the COM object rejects surfaces as an exception from the setter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
        int Pos
        {
            [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809350)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SelectQBE();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809351)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Remove();
        
        /// <summary>
        /// Order of these four Move methods matters for the vtable, as for every member of this
        /// interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809352)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Organization MoveFirst();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809353)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Organization MoveNext();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809354)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Organization MovePrev();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809355)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Organization MoveLast();
        
        /// <summary>
        /// IndexerName gives the indexer the name XML, used by other .NET languages and in its
        /// get_XML accessor, while C# still uses brackets. Both parameters have defaults, but C#
        /// needs at least one index argument. So set[1] passes Start 1 and Count 0, and set[3, 5]
        /// passes Start 3 and Count 5. The BSTR result is converted to a managed string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
        [System.Runtime.CompilerServices.IndexerName("XML")]
        string this[[System.Runtime.InteropServices.In()] int Start = 1, [System.Runtime.InteropServices.In()] int Count = 0] {
            [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
    }
    
    /// <summary>
    /// Named values run from 1 to 3 with no member for 0. So default(OrganizationStates), an unset
    /// field or a cast from 0 yields an unnamed value, and a switch over this enum needs a default
    /// branch to handle it.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("7F74D716-1CC6-45F3-BAD0-AB6764BFB1BC")]
    public enum OrganizationStates
    {
        
        /// <summary>
        /// The three members are consecutive, so a check for 1 through 3 covers every named value.
        /// </summary>
        orsUnknown = 1,
        
        orsActive = 2,
        
        orsPassive = 3,
    }
}
