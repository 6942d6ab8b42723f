/*
 * Declares managed views of COM types from a project component so .NET code can call into it: an
 * interface for a materials transaction, two interfaces for a project, a filter interface, five
 * coclasses and six enums. No member has a managed body. Each call is forwarded by the runtime to
 * the COM object, early-bound through its vtable position or late-bound through its DispId. All
 * state, whether keys, dates, lines or query results, therefore lives in the COM object, and the
 * managed side only reads and writes it through these members. Values cross the boundary as BSTR
 * strings, VARIANT_BOOL, OLE DATE, CURRENCY, VARIANT and interface pointers, and the interop
 * marshaler converts each one.
 */
namespace WELRANO
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;
    
    
    /// <summary>
    /// No InterfaceType attribute is given, so the runtime treats this ComImport interface as dual.
    /// Early-bound calls use vtable slots in declaration order, so inserting, removing or
    /// reordering members shifts every later slot and sends calls to the wrong native method.
    /// Late-bound IDispatch callers use the DispIds instead. The Guid must equal the IID the
    /// component answers in QueryInterface, or casting a COM object to this type throws
    /// InvalidCastException.
    /// </summary>
    [ComImport()]
    [Guid("A90676DC-F7C0-4676-8578-E3C906970C36")]
    [TypeLibType(((short)(16)))]
    public interface ProjectMaterialsTrans___v0
    {
        
        /// <summary>
        /// Only a getter is declared, so project key, customer key and project type can be read but
        /// not assigned through this interface.
        /// </summary>
        [DispId(1745027081)]
        string ProjectKey
        {
            // The marshaler copies the returned BSTR into a managed string and frees the native
            // one; a null BSTR arrives as null.
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027081)]
            get;
        }
        
        [DispId(1745027080)]
        string CustomerKey
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027080)]
            get;
        }
        
        /// <summary>
        /// The component returns the raw integer, and any value casts to ProjectTypes without
        /// error, even one outside 1, 2, 4 and 8. Code that switches on it needs a default branch.
        /// </summary>
        [DispId(1745027079)]
        WELRANO.ProjectTypes ProjectType
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027079)]
            get;
        }
        
        /// <summary>
        /// This is a 16-bit signed value, so only -32768 to 32767 fits. Passing an int needs a
        /// cast, and an unchecked cast wraps: (short)40000 becomes -25536.
        /// </summary>
        [DispId(1745027078)]
        short PeriodNumber
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027078)]
            get;
            // In marks the value as passed one way to the component; nothing is copied back to the
            // caller.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027078)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// DateTime crosses COM as an OLE DATE, a double counting days and fractions of a day from
        /// a fixed base. Precision below a millisecond is lost on the way in.
        /// </summary>
        [DispId(1745027077)]
        DateTime TransactionDate
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027077)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027077)]
            [param: In()]
            set;
        }
        
        [DispId(1745027076)]
        string TransactionID
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027076)]
            get;
            // A null string is passed as a null BSTR pointer.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027076)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1745027075)]
        string DocumentKey
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027075)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027075)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// BrokenRules and IsValid are read-only, and the COM object produces their values; nothing
        /// on the managed side computes them.
        /// </summary>
        [DispId(1745027074)]
        string BrokenRules
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027074)]
            get;
        }
        
        [DispId(1745027073)]
        bool IsValid
        {
            // The marshaler converts the COM VARIANT_BOOL to bool, with zero read as false and any
            // nonzero value read as true.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027073)]
            get;
        }
        
        /// <summary>
        /// The property has the same name as its type. Each read asks the component again and wraps
        /// the returned interface pointer in a runtime callable wrapper.
        /// </summary>
        [DispId(1745027072)]
        ProjectMaterialsLines ProjectMaterialsLines
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027072)]
            get;
        }
        
        /// <summary>
        /// Failures in the component come back as HRESULTs, which the runtime turns into
        /// COMException or a matching .NET exception. A failed save therefore shows up as a throw,
        /// not as a return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809358)]
        void Save();
        
        /// <summary>
        /// Save and SaveAndReturnKey have separate DispIds and vtable slots; only the second
        /// returns a string, marshaled back from a BSTR.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809359)]
        string SaveAndReturnKey();
        
        /// <summary>
        /// Clear is last in declaration order, so its vtable slot follows SaveAndReturnKey; moving
        /// it changes which native method early-bound callers reach.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809364)]
        void Clear();
    }
    
    /// <summary>
    /// Because this class is ComImport, new ProjectMutLinesClass() calls CoCreateInstance with this
    /// Guid as the class id and throws COMException if no such class is registered. ClassInterface
    /// None means no class interface is generated for it.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    [Guid("ACE54A85-5C05-43BF-A1D9-2A37617591C3")]
    public class ProjectMutLinesClass : _ProjectMutLines, ProjectMutLines, IEnumerable
    {
        
        /// <summary>
        /// DispId -4 is the standard COM new-enum id. The custom marshaler wraps the IEnumVARIANT
        /// the component returns as an IEnumerator, which lets foreach walk the collection. Items
        /// arrive typed as object and must be cast before use.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11" +
            "d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc(((short)(64)))]
        [DispId(-4)]
        public virtual extern IEnumerator GetEnumerator();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809350)]
        public virtual extern void Clear();
        
        /// <summary>
        /// Returns an interface pointer the component supplies, wrapped for managed use; the call
        /// takes no arguments, so the component alone decides the new object's initial state.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809351)]
        public virtual extern ProjectMutLine Add();
        
        /// <summary>
        /// Index is marshaled as a VARIANT, so an int, short, string or other VARIANT-compatible
        /// value can be passed. The component decides which kinds it accepts, and a rejected index
        /// surfaces as an exception from the failed HRESULT.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809352)]
        public virtual extern ProjectMutLine Item([In()] [MarshalAs(UnmanagedType.Struct)] object Index);
    }
    
    /// <summary>
    /// Created through CoCreateInstance with this Guid, like ProjectMutLinesClass. Only Clear and
    /// Save are declared on the class itself.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    [Guid("DB620D5A-2EC5-4E87-801C-7E922B934B35")]
    public class ProjectMutTransClass : _ProjectMutTrans, ProjectMutTrans
    {
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809358)]
        public virtual extern void Clear();
        
        /// <summary>
        /// This class and ProjectMaterialsTrans___v0 use 1610809358 for Clear, but 1610809359 here
        /// is Save while there it is SaveAndReturnKey. DispIds are only unique within one dispatch
        /// interface, so the same number on different types is not a clash.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809359)]
        public virtual extern void Save();
    }
    
    /// <summary>
    /// Every enum in this file starts at 1. default(ProjectMutTypes), which an unassigned field
    /// holds, is therefore 0 and matches no member.
    /// </summary>
    [Guid("8297A43B-1246-4C28-BBCD-B0CB2A28C73E")]
    public enum ProjectMutTypes
    {
        
        /// <summary>
        /// An unknown kind is an explicit member with value 1, so it is not the same as the
        /// unassigned value 0.
        /// </summary>
        pmtUnknown = 1,
        
        pmtMaterials = 2,
        
        pmtHours = 3,
        
        pmtSubcontractor = 4,
        
        pmtVarious = 5,
    }
    
    /// <summary>
    /// The numbers cross COM unchanged as integers, so renumbering a member changes what the
    /// component receives.
    /// </summary>
    [Guid("8BAC3133-A93F-4CB9-B5C2-36762739E891")]
    public enum ProjectPaymentTermStates
    {
        
        pisUnknown = 1,
        
        pisOpen = 2,
        
        pisHasBeenInvoiced = 3,
    }
    
    /// <summary>
    /// Values run 1 to 4 with no gaps; a cast from any other integer still succeeds and yields an
    /// unnamed value.
    /// </summary>
    [Guid("31D290FA-83E4-4E2B-932E-C2FFC9A17A7D")]
    public enum ProjectPriceFixingTypes
    {
        
        ppftSalesPrice = 1,
        
        ppftCostPrice = 2,
        
        ppftCostPriceAndSurcharge = 3,
        
        ppftPriceList = 4,
    }
    
    /// <summary>
    /// As in ProjectMutTypes, the Unknown member is 1 and Various is 5, so the shared names also
    /// share numbers between the two enums.
    /// </summary>
    [Guid("69B15A78-7DF2-4161-A469-8872B00F9142")]
    public enum ProjectProductTypes
    {
        
        pptUnknown = 1,
        
        pptProduct = 2,
        
        pptText = 3,
        
        pptMaterials = 4,
        
        pptVarious = 5,
    }
    
    /// <summary>
    /// Created through CoCreateInstance with this Guid; ClassInterface None means callers reach its
    /// members through its declared interfaces or the class itself.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    [Guid("D663B4A6-99EA-4C69-83CE-B274FC41E7E5")]
    public class ProjectRelationCodeClass : _ProjectRelationCode, ProjectRelationCode
    {
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809372)]
        public virtual extern void ClearAccountKeys();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809373)]
        public virtual extern void Undo();
        
        /// <summary>
        /// The key goes in as a BSTR and the VARIANT_BOOL result comes back as bool. A COM failure
        /// throws instead of returning false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809374)]
        public virtual extern bool IsProjectAccount([In()] [MarshalAs(UnmanagedType.BStr)] string ProjectAccountKey);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809375)]
        public virtual extern void Save();
    }
    
    /// <summary>
    /// Starts at 1 like the other enums, so 0 is not a valid status.
    /// </summary>
    [Guid("20300FE8-A862-4094-B641-3C55C9F7A7EB")]
    public enum ProjectStatus
    {
        
        pjsActive = 1,
        
        pjsPassive = 2,
        
        pjsReopened = 3,
    }
    
    /// <summary>
    /// Values 1, 2, 4 and 8 are distinct bits, yet the enum has no Flags attribute. A combined
    /// value such as 2 | 4 = 6 can be held, but ToString prints it as 6.
    /// </summary>
    [Guid("70DA4413-A2E6-4F00-A8B4-2360A80EE068")]
    public enum ProjectTypes
    {
        
        pjtUnspecified = 1,
        
        pjtHours = 2,
        
        pjtFixedPrice = 4,
        
        pjtTimeMaterial = 8,
    }
    
    /// <summary>
    /// All members are read-only getters, so this interface only reports a project's data; it has
    /// no way to change or save it.
    /// </summary>
    [ComImport()]
    [Guid("F5528DF3-F6BD-4EE1-8A0C-DD0F6713EA1B")]
    [TypeLibType(((short)16))]
    public interface Project___v0
    {
        
        [DispId(1745027077)]
        string CostUnitKey
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027077)]
            get;
        }
        
        [DispId(1745027076)]
        string CustomerKey
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027076)]
            get;
        }
        
        [DispId(1745027075)]
        string Description
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027075)]
            get;
        }
        
        [DispId(1745027074)]
        string Key
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027074)]
            get;
        }
        
        [DispId(1745027073)]
        string SearchName
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027073)]
            get;
        }
        
        [DispId(1745027072)]
        WELRANO.ProjectStatus Status
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027072)]
            get;
        }
        
        /// <summary>
        /// DispIds do not follow declaration order here: ProjectType's 1745027079 comes after
        /// Status's 1745027072. Late-bound calls go by DispId and early-bound calls by position, so
        /// both must keep matching the component.
        /// </summary>
        [DispId(1745027079)]
        WELRANO.ProjectTypes ProjectType
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027079)]
            get;
        }
        
        [DispId(1745027078)]
        SubProjects SubProjects
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027078)]
            get;
        }
        
        [DispId(1745027083)]
        string CurrencyKey
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027083)]
            get;
        }
        
        /// <summary>
        /// This is a plain double with no MarshalAs, so the value crosses as an 8-byte
        /// floating-point number and carries binary rounding.
        /// </summary>
        [DispId(1745027082)]
        double EuroBuyRate
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027082)]
            get;
        }
        
        [DispId(1745027081)]
        WELRANO.ProjectPriceFixingTypes PriceFixingType
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027081)]
            get;
        }
        
        /// <summary>
        /// The value comes back as a COM CURRENCY, a 64-bit integer scaled by 10,000, and is
        /// converted to decimal. A stored 125000 reads as 12.5, and precision is fixed at four
        /// decimal places.
        /// </summary>
        [DispId(1745027080)]
        decimal SurchargeMaterials
        {
            [return: MarshalAs(UnmanagedType.Currency)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027080)]
            get;
        }
    }
    
    /// <summary>
    /// This interface has the same members and DispIds as Project___v0 under a different Guid. A
    /// cast to either one asks QueryInterface for that Guid only, so an object may support one
    /// without the other.
    /// </summary>
    [ComImport()]
    [Guid("DDD75CA3-AB3F-46D6-A1D3-85E1153D7E12")]
    [TypeLibType(((short)16))]
    public interface Project___v1
    {
        
        [DispId(1745027077)]
        string CostUnitKey
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027077)]
            get;
        }
        
        [DispId(1745027076)]
        string CustomerKey
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027076)]
            get;
        }
        
        [DispId(1745027075)]
        string Description
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027075)]
            get;
        }
        
        [DispId(1745027074)]
        string Key
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027074)]
            get;
        }
        
        [DispId(1745027073)]
        string SearchName
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027073)]
            get;
        }
        
        [DispId(1745027072)]
        WELRANO.ProjectStatus Status
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027072)]
            get;
        }
        
        [DispId(1745027079)]
        WELRANO.ProjectTypes ProjectType
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027079)]
            get;
        }
        
        [DispId(1745027078)]
        SubProjects SubProjects
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027078)]
            get;
        }
        
        [DispId(1745027083)]
        string CurrencyKey
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027083)]
            get;
        }
        
        [DispId(1745027082)]
        double EuroBuyRate
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027082)]
            get;
        }
        
        [DispId(1745027081)]
        WELRANO.ProjectPriceFixingTypes PriceFixingType
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027081)]
            get;
        }
        
        [DispId(1745027080)]
        decimal SurchargeMaterials
        {
            [return: MarshalAs(UnmanagedType.Currency)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027080)]
            get;
        }
    }
    
    /// <summary>
    /// DefaultMember names Item, which carries DispId 0, the COM default-value id, so late-bound
    /// callers can index the object directly.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    [Guid("92553AB7-2328-434F-A9E5-92CD81EF181E")]
    [DefaultMember("Item")]
    public class ProjectsClass : _Projects, Projects, IEnumerable
    {
        
        /// <summary>
        /// Uses the same new-enum id and enumerator marshaler as ProjectMutLinesClass, so foreach
        /// works over this collection too.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11" +
            "d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc(((short)(64)))]
        [DispId(-4)]
        public virtual extern IEnumerator GetEnumerator();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809347)]
        public virtual extern void Clear();
        
        /// <summary>
        /// Unlike ProjectMutLinesClass.Item, the index here is a short, not a VARIANT, so a string
        /// key cannot be passed; keys go through LoadProject instead.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0)]
        public virtual extern Project Item([In()] short Index);
        
        /// <summary>
        /// Takes the key as a BSTR and returns an interface pointer wrapped for managed use.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809348)]
        public virtual extern Project LoadProject([In()] [MarshalAs(UnmanagedType.BStr)] string ProjectKey);
        
        /// <summary>
        /// Returns a 16-bit signed value, so the result is limited to -32768 to 32767.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809349)]
        public virtual extern short QueryAll();
        
        /// <summary>
        /// Takes no arguments, so whatever criteria it applies are state held inside the COM
        /// object, not passed in this call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809350)]
        public virtual extern short QueryByFilter();
    }
    
    /// <summary>
    /// Created through CoCreateInstance with this Guid. Its Clear has DispId 1610809349, the same
    /// number ProjectsFilter___v0 gives its own Clear.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    [Guid("080BF254-D9A3-49A3-9463-FBAC6B3A4A8D")]
    public class ProjectsFilterClass : _ProjectsFilter, ProjectsFilter
    {
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809349)]
        public virtual extern void Clear();
    }
    
    /// <summary>
    /// Clear is declared first here, so in this dual interface it takes the first slot after the
    /// IUnknown and IDispatch methods, ahead of the property accessors.
    /// </summary>
    [ComImport()]
    [Guid("9BB6F31D-22B2-4436-9D5B-ECF38795825F")]
    [TypeLibType(((short)16))]
    public interface ProjectsFilter___v0
    {
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1610809349)]
        void Clear();
        
        /// <summary>
        /// Every filter property, unlike those on the project interfaces, has both a getter and a
        /// setter, each passing the string as a BSTR.
        /// </summary>
        [DispId(1745027076)]
        string CostUnitKey
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027076)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027076)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1745027075)]
        string CustomerKey
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027075)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027075)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1745027074)]
        string Description
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027074)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027074)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1745027073)]
        string Key
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027073)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027073)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1745027072)]
        string SearchName
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027072)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027072)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Settable here, unlike on the project interfaces. The value is sent as its integer, so
        /// any cast integer reaches the component, including combinations such as 6.
        /// </summary>
        [DispId(1745027078)]
        WELRANO.ProjectTypes ProjectType
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027078)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1745027078)]
            [param: In()]
            set;
        }
    }
}
