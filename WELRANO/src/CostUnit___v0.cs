/*
 * Declares .NET bindings to COM objects for cost units, cost-unit collections, filters and
 * countries, so managed code can create these objects and call them through the COM runtime. Each
 * ComImport class is a coclass whose extern members have no managed body; calls are forwarded to
 * the COM object, and DispId values identify each member for late-bound IDispatch calls. The
 * structs fix a sequential, 4-byte-packed memory layout holding BSTR strings, and the interfaces
 * describe the members of the cost unit object. Attributes and signatures must stay in step with
 * the registered type library, since the COM side does the actual work.
 */
namespace WELRANO
{
	using System.Collections;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System;

	/// <summary>
	/// Because the class is ComImport, constructing it asks COM to create the object registered
	/// under this Guid; ClassInterfaceType.None means no extra class interface is generated, so
	/// callers reach the object through the listed interfaces.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), ComImport, Guid("4DE58E50-2D6F-49C3-8BD1-E8F5A59CD643")]
	public class CostCentresFilter2Class : _CostCentresFilter2, CostCentresFilter2
	{
		/// <summary>
		/// Clear uses DispId 0x60020003, the same value as Clear on the collection and the cost
		/// units filter classes; a DispId is scoped to its own interface, so the shared number does
		/// not clash.
		/// </summary>
		[DispId(0x60020003), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Clear();
	}

	/// <summary>
	/// FCanCreate marks the coclass as creatable, and ComSourceInterfaces names the event source
	/// interface in a string that ends in a double null, the format that attribute parses; events
	/// from the COM object surface through __CostUnit_Event.
	/// </summary>
	[ComImport, Guid("47E73733-3EEA-11D5-8400-00A0C9CA15AD"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("WELRANO.__CostUnit\0\0")]
	public class CostUnitClass : _CostUnit, CostUnit, __CostUnit_Event
	{
		/// <summary>
		/// Administration is passed as a COM interface pointer; the DispId matches Connect in
		/// CostUnit___v0 and CostUnit___v1, so the same member is reached whichever of these is
		/// used.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020019)]
		public virtual extern void Connect([In, MarshalAs(UnmanagedType.Interface)] Administration Administration);
		[DispId(0x6002001a), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool CanClear();
		[DispId(0x6002001b), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Clear();
		/// <summary>
		/// CostUnitID is marshaled as an input-only BSTR, so the caller's string is not changed by
		/// the call, unlike CountryClass.Load below.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002001c)]
		public virtual extern void Load([In, MarshalAs(UnmanagedType.BStr)] string CostUnitID);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002001d)]
		public virtual extern void Save();
		[DispId(0x6002001e), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Delete();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002001f)]
		public virtual extern void Undo();
		[DispId(0x6002002b), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool Exists([In, MarshalAs(UnmanagedType.BStr)] string CostUnitID);
	}

	/// <summary>
	/// Sequential layout with Pack=4 keeps fields in declared order and aligns none beyond 4 bytes,
	/// so reordering or inserting a field changes the native layout. Worked: flgNew sits at offset
	/// 0, flgDeleted at 2, and the four BSTR pointers start at 4, giving 4 + 4×4 = 20 bytes in a
	/// 32-bit process and 4 + 4×8 = 36 in a 64-bit one.
	/// </summary>
	[Guid("E898BD2E-F977-481F-82BF-1D9BEC048809"), StructLayout(LayoutKind.Sequential, Pack=4)]
	public struct CostUnitProps
	{
		public short flgNew;
		public short flgDeleted;
		/// <summary>
		/// BStr makes the marshaler convert the string to and from a BSTR pointer whenever the
		/// struct crosses the COM boundary.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public string sRecordID;
		[MarshalAs(UnmanagedType.BStr)]
		public string CostUnitID;
		[MarshalAs(UnmanagedType.BStr)]
		public string ShortName;
		[MarshalAs(UnmanagedType.BStr)]
		public string Description;
	}

	/// <summary>
	/// Repeats the fields and order of CostUnitProps and appends Status, so the first six fields
	/// keep the same offsets; with five BSTR pointers the size becomes 24 bytes in a 32-bit process
	/// and 44 in a 64-bit one.
	/// </summary>
	[Guid("C7F3D9AB-2BBD-4632-86A0-3EE7D5998852"), StructLayout(LayoutKind.Sequential, Pack=4)]
	public struct CostUnitProps2
	{
		public short flgNew;
		public short flgDeleted;
		[MarshalAs(UnmanagedType.BStr)]
		public string sRecordID;
		[MarshalAs(UnmanagedType.BStr)]
		public string CostUnitID;
		[MarshalAs(UnmanagedType.BStr)]
		public string ShortName;
		[MarshalAs(UnmanagedType.BStr)]
		public string Description;
		[MarshalAs(UnmanagedType.BStr)]
		public string Status;
	}

	/// <summary>
	/// The values start at 1, so a default-initialized CostUnitStates is 0, which matches neither
	/// named member.
	/// </summary>
	[Guid("F3BE730B-A99A-4726-A5BD-6C31C15C40EF")]
	public enum CostUnitStates
	{
		cusActive = 1,
		cusPassive = 2
	}

	/// <summary>
	/// FHidden hides the interface from type library browsers; it lists the full property and
	/// method set of the cost unit object, whereas CostUnitClass declares only a few methods
	/// directly.
	/// </summary>
	[Guid("47E73732-3EEA-11D5-8400-00A0C9CA15AD"), ComImport, TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface CostUnit___v0
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020019)]
		void Connect([In, MarshalAs(UnmanagedType.Interface)] Administration Administration);
		/// <summary>
		/// Property DispIds use the 0x6802 range and methods the 0x6002 range; a getter and setter
		/// of one property share one DispId, and COM tells them apart by invocation kind (property
		/// get or property put).
		/// </summary>
		[DispId(0x6802000b)]
		Administration Administration
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x6802000b)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		[DispId(0x6002001a), MethodImpl(MethodImplOptions.InternalCall)]
		bool CanClear();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002001b)]
		void Clear();
		[DispId(0x6002001c), MethodImpl(MethodImplOptions.InternalCall)]
		void Load([In, MarshalAs(UnmanagedType.BStr)] string CostUnitID);
		[DispId(0x6002001d), MethodImpl(MethodImplOptions.InternalCall)]
		void Save();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002001e)]
		void Delete();
		[DispId(0x6002001f), MethodImpl(MethodImplOptions.InternalCall)]
		void Undo();
		/// <summary>
		/// Database, FiscalYear and Administration have getters only, so this interface lets
		/// callers read them but not assign them.
		/// </summary>
		[DispId(0x6802000a)]
		string Database
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x6802000a)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(0x68020009)]
		short FiscalYear
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020009)]
			get;
		}
		/// <summary>
		/// These bool state properties are extern calls with no managed backing field, so every
		/// read crosses into the COM object rather than returning a cached value.
		/// </summary>
		[DispId(0x68020008)]
		bool IsNew
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020008)]
			get;
		}
		[DispId(0x68020007)]
		bool IsDeleted
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020007)]
			get;
		}
		[DispId(0x68020006)]
		bool IsChanged
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020006)]
			get;
		}
		[DispId(0x68020005)]
		bool IsValid
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020005)]
			get;
		}
		[DispId(0x68020004)]
		string BrokenRules
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020004)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(0x68020003)]
		string CostUnitID
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020003)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020003)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}
		[DispId(0x68020002)]
		string ShortName
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020002)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020002)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}
		[DispId(0x68020001)]
		string Description
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020001)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020001)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}
		/// <summary>
		/// XML can be both read and assigned, and each direction is marshaled as a BSTR.
		/// </summary>
		[DispId(0x68020000)]
		string XML
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020000)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020000)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}
		[DispId(0x68020020)]
		CustomFields CustomFields
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020020)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002002b)]
		bool Exists([In, MarshalAs(UnmanagedType.BStr)] string CostUnitID);
		/// <summary>
		/// CostUnitState has no MarshalAs, so the enum crosses the boundary as its underlying int,
		/// 1 or 2 for the named members.
		/// </summary>
		[DispId(0x68020021)]
		CostUnitStates CostUnitState
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020021)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020021)]
			[param: In]
			set;
		}
	}

	/// <summary>
	/// Repeats every member, DispId and signature of CostUnit___v0 under a different Guid; a
	/// reference to one interface can only be cast to the other if the COM object answers
	/// QueryInterface for both Guids.
	/// </summary>
	[ComImport, Guid("0EA1761D-8DD5-4BF1-B6D3-F3B26E0C307E"), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface CostUnit___v1
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020019)]
		void Connect([In, MarshalAs(UnmanagedType.Interface)] Administration Administration);
		[DispId(0x6802000b)]
		Administration Administration
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x6802000b)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		[DispId(0x6002001a), MethodImpl(MethodImplOptions.InternalCall)]
		bool CanClear();
		[DispId(0x6002001b), MethodImpl(MethodImplOptions.InternalCall)]
		void Clear();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002001c)]
		void Load([In, MarshalAs(UnmanagedType.BStr)] string CostUnitID);
		[DispId(0x6002001d), MethodImpl(MethodImplOptions.InternalCall)]
		void Save();
		[DispId(0x6002001e), MethodImpl(MethodImplOptions.InternalCall)]
		void Delete();
		[DispId(0x6002001f), MethodImpl(MethodImplOptions.InternalCall)]
		void Undo();
		[DispId(0x6802000a)]
		string Database
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x6802000a)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(0x68020009)]
		short FiscalYear
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020009)]
			get;
		}
		[DispId(0x68020008)]
		bool IsNew
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020008)]
			get;
		}
		[DispId(0x68020007)]
		bool IsDeleted
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020007)]
			get;
		}
		[DispId(0x68020006)]
		bool IsChanged
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020006)]
			get;
		}
		[DispId(0x68020005)]
		bool IsValid
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020005)]
			get;
		}
		[DispId(0x68020004)]
		string BrokenRules
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020004)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(0x68020003)]
		string CostUnitID
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020003)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020003)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}
		[DispId(0x68020002)]
		string ShortName
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020002)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020002)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}
		[DispId(0x68020001)]
		string Description
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020001)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020001)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}
		[DispId(0x68020000)]
		string XML
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020000)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020000)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}
		[DispId(0x68020020)]
		CustomFields CustomFields
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020020)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002002b)]
		bool Exists([In, MarshalAs(UnmanagedType.BStr)] string CostUnitID);
		[DispId(0x68020021)]
		CostUnitStates CostUnitState
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020021)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x68020021)]
			[param: In]
			set;
		}
	}

	/// <summary>
	/// DefaultMember("Item") names Item as the default member for late-bound callers, matching its
	/// DispId 0, and IEnumerable lets foreach walk the collection.
	/// </summary>
	[DefaultMember("Item"), ComImport, ClassInterface(ClassInterfaceType.None), Guid("CECCBD36-CAAB-4E3D-96E5-646262AB11BA")]
	public class CostUnits2Class : _CostUnits2, CostUnits2, IEnumerable
	{
		/// <summary>
		/// DispId -4 is the standard new-enum id; the custom marshaler wraps the IEnumVARIANT
		/// returned by COM as a .NET IEnumerator, which is what lets foreach run over this class.
		/// </summary>
		[DispId(-4), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();
		[DispId(0x60020003), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Clear();
		/// <summary>
		/// Index is a 16-bit short, so no index above 32767 can be passed; each item comes back as
		/// a CostUnit2 interface pointer.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern CostUnit2 Item([In] short Index);
		/// <summary>
		/// The key goes in as a BSTR and the result comes back as a CostUnit2 interface pointer
		/// rather than a copy of its data.
		/// </summary>
		[DispId(0x60020004), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern CostUnit2 LoadCostUnit([In, MarshalAs(UnmanagedType.BStr)] string CostUnitKey);
		/// <summary>
		/// QueryAll and QueryByFilter both return a short value produced by the COM object.
		/// </summary>
		[DispId(0x60020005), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern short QueryAll();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020006)]
		public virtual extern short QueryByFilter();
	}

	/// <summary>
	/// Like CostCentresFilter2Class, it declares only Clear directly on the class, under the same
	/// DispId 0x60020003.
	/// </summary>
	[ComImport, ClassInterface(ClassInterfaceType.None), Guid("BD817673-F2A7-4FD0-884C-2A8936FA1D49")]
	public class CostUnitsFilter2Class : _CostUnitsFilter2, CostUnitsFilter2
	{
		[DispId(0x60020003), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Clear();
	}

	/// <summary>
	/// Creatable country coclass whose event source, __Country, is named in the same
	/// double-null-terminated form as the cost unit class.
	/// </summary>
	[ComImport, Guid("51CC6F6C-6DD5-11D4-83FF-00A0C9CA15AD"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("WELRANO.__Country\0\0")]
	public class CountryClass : _Country, Country, __Country_Event
	{
		/// <summary>
		/// Country DispIds run two lower than the matching CostUnitClass ones (Connect is
		/// 0x60020017 here against 0x60020019 there), so attributes copied between the two classes
		/// would bind to the wrong members.
		/// </summary>
		[DispId(0x60020017), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Connect([In, MarshalAs(UnmanagedType.Interface)] Administration Administration);
		[DispId(0x60020018), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool CanClear();
		[DispId(0x60020019), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Clear();
		/// <summary>
		/// CountryID is passed by reference with In and Out, so the COM side may change the
		/// caller's variable, and a C# caller must supply an assignable variable rather than a
		/// literal.
		/// </summary>
		[DispId(0x6002001a), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Load([In, Out, MarshalAs(UnmanagedType.BStr)] ref string CountryID);
		[DispId(0x6002001b), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Save();
		[DispId(0x6002001c), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Delete();
		[DispId(0x6002001d), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Undo();
		/// <summary>
		/// Takes the same identifier by value, so a literal or expression can be passed and the
		/// caller's string is never changed.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002002b)]
		public virtual extern void Load_ByVal([In, MarshalAs(UnmanagedType.BStr)] string CountryID);
		[DispId(0x6002003a), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool Exists([In, MarshalAs(UnmanagedType.BStr)] string CountryID);
	}

	/// <summary>
	/// Same packing rules as CostUnitProps; two shorts followed by five BSTR pointers give 4 + 5×4
	/// = 24 bytes in a 32-bit process and 4 + 5×8 = 44 in a 64-bit one.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=4), Guid("83C0CB55-412E-4210-BF13-0A99BE5FF117")]
	public struct CountryProps
	{
		/// <summary>
		/// The two 16-bit flags fill the first 4 bytes together, which is why the first string
		/// starts at offset 4.
		/// </summary>
		public short flgNew;
		public short flgDeleted;
		[MarshalAs(UnmanagedType.BStr)]
		public string sRecordID;
		[MarshalAs(UnmanagedType.BStr)]
		public string CountryID;
		[MarshalAs(UnmanagedType.BStr)]
		public string Description;
		[MarshalAs(UnmanagedType.BStr)]
		public string CBSCountry;
		[MarshalAs(UnmanagedType.BStr)]
		public string ECMember;
		[MarshalAs(UnmanagedType.BStr)]
		public string ISOCode;
	}
}
