/*
 * Declares the managed .NET view of COM types so managed code can work with a stock transaction,
 * collections of stocks and sub-projects, sub-administration entries, sub-project descriptions and
 * subscriptions. Interface members have no body and every class method is extern, so the runtime's
 * COM interop layer forwards each call to the registered COM object. The GUIDs, DispIds and
 * marshaling attributes decide how each call is routed and how each argument and result crosses.
 * Types that have Connect take an Administration through it. The collection classes hand out child
 * objects through Item and, on StocksClass and SubProjects2Class, through Add.
 */
namespace WELRANO
{
	
	
	
	/// <summary>
	/// ComImport with this GUID makes the runtime use the GUID as the interface ID when a COM
	/// object is cast to this interface, so the GUID must match the registered one. TypeLibType 16
	/// is the Hidden flag. No InterfaceType attribute is given, so the interface is treated as
	/// dual, and the order of its members fixes the vtable slots. Reordering, inserting or removing
	/// members breaks early-bound calls.
	/// </summary>
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.Guid("8DB2C87F-0A38-47EB-8891-EEB92162D6E8")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(16)))]
	public interface StockTransaction___v1
	{
		/// <summary>
		/// The Administration goes across as a COM interface pointer. InAttribute marks the data as
		/// flowing only to the callee. A failing HRESULT comes back as a COMException, because no
		/// member here uses PreserveSig.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610809379)]
		void Connect([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Administration Administration);
		/// <summary>
		/// Read-only. The property and its getter carry the same DispId, which is how late-bound
		/// callers reach it.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1745027088)]
		Administration Administration {
			[System.Runtime.InteropServices.DispIdAttribute(1745027088)]
			[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// Read-only. The result is an interface pointer to the object the COM server returns.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1745027087)]
		Journal Journal {
			[System.Runtime.InteropServices.DispIdAttribute(1745027087)]
			[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// A 16-bit value, so only -32768 to 32767 can come back.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1745027086)]
		System.Int16 FiscalYear {
			[System.Runtime.InteropServices.DispIdAttribute(1745027086)]
			get;
		}
		/// <summary>
		/// Takes no arguments and returns nothing. Any failure surfaces only as an exception from
		/// the interop layer.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610809380)]
		void Clear();
		/// <summary>
		/// Has no return value. A failed save reaches managed code only as a COMException
		/// translated from the HRESULT.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610809381)]
		void Save();
		/// <summary>
		/// Read-only string, marshaled back as a BSTR and turned into a managed string.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1745027085)]
		string Database {
			[System.Runtime.InteropServices.DispIdAttribute(1745027085)]
			[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
		}
		/// <summary>
		/// This flag and the three below it are read-only bools. In a COM interface a bool is
		/// carried as VARIANT_BOOL by default.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1745027084)]
		bool IsNew {
			[System.Runtime.InteropServices.DispIdAttribute(1745027084)]
			get;
		}
		[System.Runtime.InteropServices.DispIdAttribute(1745027083)]
		bool IsDeleted {
			[System.Runtime.InteropServices.DispIdAttribute(1745027083)]
			get;
		}
		[System.Runtime.InteropServices.DispIdAttribute(1745027082)]
		bool IsChanged {
			[System.Runtime.InteropServices.DispIdAttribute(1745027082)]
			get;
		}
		[System.Runtime.InteropServices.DispIdAttribute(1745027081)]
		bool IsValid {
			[System.Runtime.InteropServices.DispIdAttribute(1745027081)]
			get;
		}
		/// <summary>
		/// Read-only BSTR string. The text it holds is decided by the COM server.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1745027080)]
		string BrokenRules {
			[System.Runtime.InteropServices.DispIdAttribute(1745027080)]
			[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
		}
		/// <summary>
		/// Read-only. It hands back the server's line collection as an interface pointer.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1745027079)]
		StockTransactionLines StockTransactionLines {
			[System.Runtime.InteropServices.DispIdAttribute(1745027079)]
			[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// The first read/write property. The setter's value is marked In, so it is only passed to
		/// the server.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1745027078)]
		bool OpeningBalanceEntry {
			[System.Runtime.InteropServices.DispIdAttribute(1745027078)]
			get;
			[System.Runtime.InteropServices.DispIdAttribute(1745027078)]
			[param: System.Runtime.InteropServices.InAttribute()]
			set;
		}
		/// <summary>
		/// A 32-bit ID that can be both read and set.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1745027077)]
		int TransactionID {
			[System.Runtime.InteropServices.DispIdAttribute(1745027077)]
			get;
			[System.Runtime.InteropServices.DispIdAttribute(1745027077)]
			[param: System.Runtime.InteropServices.InAttribute()]
			set;
		}
		/// <summary>
		/// Int16 like FiscalYear, so any value set must fit in -32768 to 32767.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1745027076)]
		System.Int16 PeriodNumber {
			[System.Runtime.InteropServices.DispIdAttribute(1745027076)]
			get;
			[System.Runtime.InteropServices.DispIdAttribute(1745027076)]
			[param: System.Runtime.InteropServices.InAttribute()]
			set;
		}
		/// <summary>
		/// String read/write in both directions. The value crosses as a BSTR each way, per the
		/// return and param MarshalAs attributes.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1745027075)]
		string Document {
			[System.Runtime.InteropServices.DispIdAttribute(1745027075)]
			[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.InteropServices.DispIdAttribute(1745027075)]
			[param: System.Runtime.InteropServices.InAttribute()]
			[param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		/// <summary>
		/// DateTime in a COM interface is converted to and from an OLE Automation DATE, a double
		/// that counts days.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1745027074)]
		System.DateTime TransactionDate {
			[System.Runtime.InteropServices.DispIdAttribute(1745027074)]
			get;
			[System.Runtime.InteropServices.DispIdAttribute(1745027074)]
			[param: System.Runtime.InteropServices.InAttribute()]
			set;
		}
		[System.Runtime.InteropServices.DispIdAttribute(1745027073)]
		string Description {
			[System.Runtime.InteropServices.DispIdAttribute(1745027073)]
			[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.InteropServices.DispIdAttribute(1745027073)]
			[param: System.Runtime.InteropServices.InAttribute()]
			[param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		/// <summary>
		/// Read/write BSTR string, marshaled the same way as Document and Description.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1745027072)]
		string XML {
			[System.Runtime.InteropServices.DispIdAttribute(1745027072)]
			[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.InteropServices.DispIdAttribute(1745027072)]
			[param: System.Runtime.InteropServices.InAttribute()]
			[param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		/// <summary>
		/// Read/write bool whose DispId sits apart from the descending sequence above. Only the id
		/// matters for dispatch, so it must be kept exactly.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1745027110)]
		bool SalesTransaction {
			[System.Runtime.InteropServices.DispIdAttribute(1745027110)]
			get;
			[System.Runtime.InteropServices.DispIdAttribute(1745027110)]
			[param: System.Runtime.InteropServices.InAttribute()]
			set;
		}
		/// <summary>
		/// Read/write BSTR string using the same In plus BStr parameter marshaling as the other
		/// string setters.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1745027111)]
		string CustomerKey {
			[System.Runtime.InteropServices.DispIdAttribute(1745027111)]
			[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.InteropServices.DispIdAttribute(1745027111)]
			[param: System.Runtime.InteropServices.InAttribute()]
			[param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
	}
	
	
	/// <summary>
	/// On a ComImport class the GUID is the CLSID, so `new StocksClass()` creates the COM object
	/// registered under it. ClassInterfaceType.None stops a class interface from being generated.
	/// ComSourceInterfaces names __Stocks as the event source, in a null-separated list ended by a
	/// double null. TypeLibType 2 is the CanCreate flag.
	/// </summary>
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.ComSourceInterfacesAttribute("WELRANO.__Stocks\0\0")]
	[System.Reflection.DefaultMemberAttribute("Item")]
	[System.Runtime.InteropServices.Guid("426BC7DD-667A-11D5-8400-00A0C9CA15AD")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(2)))]
	public class StocksClass : _Stocks, Stocks, __Stocks_Event, System.Collections.IEnumerable
	{
		
		/// <summary>
		/// DispId 0 is the standard default-member id, and it matches DefaultMember("Item"), so
		/// late-bound callers can index the object directly. The index is marshaled as a VARIANT,
		/// so any boxed value can be passed. Which kinds are accepted is left to the server.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(0)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern Stock Item([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);
		
		/// <summary>
		/// Declared as a method, not a property, so callers must write Count().
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610809360)]
		public virtual extern int Count();
		
		/// <summary>
		/// DispId -4 is the standard NewEnum id, and TypeLibFunc 64 hides the member. The custom
		/// marshaler wraps the returned COM IEnumVARIANT in an IEnumerator, which is what lets
		/// foreach run over the collection. Its assembly reference string must resolve at runtime.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(-4)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(((System.Int16)(64)))]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();
		
		/// <summary>
		/// Takes no arguments and returns nothing. What it reverses is decided by the COM object.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610809361)]
		public virtual extern void Undo();
		
		/// <summary>
		/// Returns the Stock the server creates as an interface pointer. The method itself has no
		/// index or key argument.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610809362)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern Stock Add();
	}
	
	
	/// <summary>
	/// ClassInterface value 0 is ClassInterfaceType.None. The GUID serves as the CLSID that `new`
	/// uses to create the COM object.
	/// </summary>
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(((System.Int16)(0)))]
	[System.Runtime.InteropServices.Guid("C11BB6FB-9972-41A0-86B3-B8108BBC9CF7")]
	public class SubAdminEntriesClass : _SubAdminEntries, SubAdminEntries
	{
		
		/// <summary>
		/// SubAdmin crosses as a BSTR. Each SpecifyBy argument is a value type passed In, so the
		/// callee cannot change it. The same argument pattern appears on
		/// SubAdminEntryClass.SetDomainValue.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610809362)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern SubAdminEntry Add([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string SubAdmin, [System.Runtime.InteropServices.InAttribute()] SpecifyBy SpecifyByOpt);
	}
	
	
	/// <summary>
	/// Sequential layout with Pack 4 places fields in declared order, aligned to at most 4 bytes.
	/// Field order, types and MarshalAs attributes together must match the layout the COM side
	/// reads. For example, FiscalYear sits at offset 0, JournalTransaction at 4 and JournalKey at
	/// 8. JournalLine then lands at 12 in a 32-bit process and at 16 in a 64-bit one, because BSTR
	/// fields are pointers.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
	[System.Runtime.InteropServices.Guid("BFA2E1A4-1F76-47E5-9EE3-B40C88F6E549")]
	public struct SubAdminEntriesProps
	{
		
		/// <summary>
		/// Declared as int here, whereas the StockTransaction___v1 property of the same name is
		/// Int16.
		/// </summary>
		public int FiscalYear;
		
		public int JournalTransaction;
		
		/// <summary>
		/// Each BStr field in this struct is carried as a pointer to a BSTR, not as inline
		/// characters.
		/// </summary>
		[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public string JournalKey;
		
		public int JournalLine;
		
		[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public string CustomerKey;
		
		[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public string SupplierKey;
		
		[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public string AccountKey;
		
		[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public string InvoiceKey;
		
		public int Period;
		
		/// <summary>
		/// A 2-byte field at the end. In a 32-bit process the struct runs from offset 0 to 38, and
		/// Pack 4 pads its size to 40.
		/// </summary>
		public short IsCreditAmount;
	}
	
	
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(((System.Int16)(0)))]
	[System.Runtime.InteropServices.Guid("6AF72492-8722-444C-9DEA-F51F88B13317")]
	public class SubAdminEntryClass : _SubAdminEntry, SubAdminEntry
	{
		
		[System.Runtime.InteropServices.DispIdAttribute(1610809360)]
		public virtual extern void SetDomainValue([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Domain, [System.Runtime.InteropServices.InAttribute()] SpecifyBy SpecDomainBy, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string DomainValue, [System.Runtime.InteropServices.InAttribute()] SpecifyBy SpecDomainValueBy);
	}
	
	
	/// <summary>
	/// Uses the same sequential Pack 4 rules, so the field order here is part of the contract.
	/// Currency and double fields are 8 bytes each and are aligned to only 4 bytes.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
	[System.Runtime.InteropServices.Guid("A4F96D8C-0167-4BD2-AF13-1EE59259E930")]
	public struct SubAdminEntryProps
	{
		
		[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public string SubAdminKey;
		
		public int SubAdminEntryLine;
		
		/// <summary>
		/// Currency marshals the decimal as an OLE CURRENCY, a 64-bit integer scaled by 10,000. For
		/// example, 1.5 is stored as 15000. Only four decimal places survive, and the value must
		/// lie within roughly plus or minus 922 trillion.
		/// </summary>
		[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)]
		public decimal Amount;
		
		/// <summary>
		/// Marshaled as CURRENCY exactly like Amount, with the same four-decimal precision and
		/// range limits.
		/// </summary>
		[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)]
		public decimal AmountCur;
		
		/// <summary>
		/// Another CURRENCY field, so it is bound by the same scale-by-10,000 conversion.
		/// </summary>
		[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)]
		public decimal AmountPreEuro;
		
		/// <summary>
		/// DomValue1 to DomValue5 are five separate BSTR fields, not an array, so each field's slot
		/// in the layout is fixed.
		/// </summary>
		[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public string DomValue1;
		
		[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public string DomValue2;
		
		[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public string DomValue3;
		
		[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public string DomValue4;
		
		[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public string DomValue5;
		
		/// <summary>
		/// Three plain 8-byte doubles, passed through without conversion.
		/// </summary>
		public double Quantity1;
		
		public double Quantity2;
		
		public double Quantity3;
		
		/// <summary>
		/// A DateTime field in a marshaled struct defaults to an OLE Automation DATE, which is an
		/// 8-byte double.
		/// </summary>
		public System.DateTime DateValue1;
	}
	
	
	/// <summary>
	/// Creating this class uses the GUID as its CLSID. Its only extern member is Delete, which
	/// takes no arguments.
	/// </summary>
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(((System.Int16)(0)))]
	[System.Runtime.InteropServices.Guid("0EDB6562-8D4D-46DF-B3B8-A8CE41E3FC41")]
	public class SubProject2Class : _SubProject2, SubProject2
	{
		
		[System.Runtime.InteropServices.DispIdAttribute(1610809362)]
		public virtual extern void Delete();
	}
	
	
	/// <summary>
	/// TypeLibType 2 is the CanCreate flag. The extern members cover Connect, Delete, Exists, Load
	/// and Save.
	/// </summary>
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(((System.Int16)(0)))]
	[System.Runtime.InteropServices.Guid("618B2D57-3B26-473B-8672-65456BFF314B")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(2)))]
	public class SubProjectDescriptionClass : _SubProjectDescription, SubProjectDescription
	{
		
		[System.Runtime.InteropServices.DispIdAttribute(1610809355)]
		public virtual extern void Connect([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Administration Administration);
		
		[System.Runtime.InteropServices.DispIdAttribute(1610809356)]
		public virtual extern void Delete();
		
		/// <summary>
		/// Returns a plain bool for a BSTR key, so a caller can test a key before passing the same
		/// key to Load.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610809357)]
		public virtual extern bool Exists([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Key);
		
		[System.Runtime.InteropServices.DispIdAttribute(1610809358)]
		public virtual extern void Load([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Key);
		
		[System.Runtime.InteropServices.DispIdAttribute(1610809359)]
		public virtual extern void Save();
	}
	
	
	/// <summary>
	/// Exposes enumeration twice, once through NewEnum and once through GetEnumerator. The two
	/// share no DispId.
	/// </summary>
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(((System.Int16)(0)))]
	[System.Runtime.InteropServices.Guid("2F6859E5-9956-4742-9171-E3E72050095C")]
	public class SubProjects2Class : _SubProjects2, SubProjects2, System.Collections.IEnumerable
	{
		
		[System.Runtime.InteropServices.DispIdAttribute(1610809352)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern SubProject2 Add();
		
		[System.Runtime.InteropServices.DispIdAttribute(1610809353)]
		public virtual extern int Count();
		
		[System.Runtime.InteropServices.DispIdAttribute(1610809354)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern SubProject2 Item([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);
		
		/// <summary>
		/// Returns the enumerator only as a raw IUnknown object, so the caller has to cast or query
		/// it. GetEnumerator below wraps it for foreach instead.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610809355)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
		public virtual extern object NewEnum();
		
		/// <summary>
		/// DispId -4 together with the EnumeratorToEnumVariantMarshaler turns the COM enumerator
		/// into a managed IEnumerator.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(-4)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(((System.Int16)(64)))]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();
	}
	
	
	/// <summary>
	/// A hidden interface (TypeLibType 16) that adds IsValid and BrokenRules beside the collection
	/// members. Add, Count, Item and NewEnum carry the same DispIds as on SubProjects2Class, so
	/// late-bound calls by id reach the same members. Declaration order still fixes the vtable
	/// slots.
	/// </summary>
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.Guid("5AA38FE7-B00F-44E9-9931-293AB81EAE57")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(16)))]
	public interface SubProjects2___v0 : System.Collections.IEnumerable
	{
		[System.Runtime.InteropServices.DispIdAttribute(1745027073)]
		string BrokenRules {
			[System.Runtime.InteropServices.DispIdAttribute(1745027073)]
			[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
		}
		
		[System.Runtime.InteropServices.DispIdAttribute(1745027072)]
		bool IsValid {
			[System.Runtime.InteropServices.DispIdAttribute(1745027072)]
			get;
		}
		
		/// <summary>
		/// The same DispId as SubProjects2Class.Add, and it returns the new SubProject2 as an
		/// interface pointer.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610809352)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		SubProject2 Add();
		
		[System.Runtime.InteropServices.DispIdAttribute(1610809353)]
		int Count();
		
		/// <summary>
		/// The index crosses as a VARIANT, the same as in the matching class member.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610809354)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		SubProject2 Item([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);
		
		[System.Runtime.InteropServices.DispIdAttribute(1610809355)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
		object NewEnum();
		
		/// <summary>
		/// Declared on the interface as well, so code that holds only SubProjects2___v0 can still
		/// use foreach through the custom marshaler.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(-4)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(((System.Int16)(64)))]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		System.Collections.IEnumerator GetEnumerator();
	}
	
	
	/// <summary>
	/// DefaultMember("Item") together with DispId 0 on Item lets late-bound callers index the
	/// collection directly. This class has no Add or Count.
	/// </summary>
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(((System.Int16)(0)))]
	[System.Reflection.DefaultMemberAttribute("Item")]
	[System.Runtime.InteropServices.Guid("FD1D70A9-3F7C-416C-80EE-4F08A54E8C60")]
	public class SubProjectsClass : _SubProjects, SubProjects, System.Collections.IEnumerable
	{
		
		/// <summary>
		/// Unlike the other Item members, which take a VARIANT, the index here is a 16-bit short.
		/// Positions above 32767 therefore cannot be requested.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(0)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern SubProject Item([System.Runtime.InteropServices.InAttribute()] short Index);
		
		[System.Runtime.InteropServices.DispIdAttribute(-4)]
		[System.Runtime.InteropServices.TypeLibFuncAttribute(((System.Int16)(64)))]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();
	}
	
	
	/// <summary>
	/// TypeLibType 2 is the CanCreate flag. The GUID is the CLSID that `new SubscriptionClass()`
	/// passes to COM activation.
	/// </summary>
	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(((System.Int16)(0)))]
	[System.Runtime.InteropServices.Guid("6C999896-FA11-4480-9653-0460F8B561C2")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(2)))]
	public class SubscriptionClass : _Subscription, Subscription
	{
		
		[System.Runtime.InteropServices.DispIdAttribute(1610809362)]
		public virtual extern void Connect([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Administration Administration);
		
		[System.Runtime.InteropServices.DispIdAttribute(1610809363)]
		public virtual extern void Save();
		
		/// <summary>
		/// The subscription key crosses as a BSTR. This is the same key type that Exists takes and
		/// that SaveAndReturnKey hands back.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610809375)]
		public virtual extern void Load([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string SubscriptionKey);
		
		[System.Runtime.InteropServices.DispIdAttribute(1610809376)]
		public virtual extern void Delete();
		
		/// <summary>
		/// Unlike Save, this returns a BSTR that the interop layer turns into a managed string.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610809377)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		public virtual extern string SaveAndReturnKey();
		
		[System.Runtime.InteropServices.DispIdAttribute(1610809387)]
		public virtual extern void Clear();
		
		/// <summary>
		/// Returns a VARIANT boxed as object, not the bool that SubProjectDescriptionClass.Exists
		/// returns. Callers must check the boxed value's runtime type before using it.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610809388)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
		public virtual extern object Exists([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string SubscriptionKey);
	}
}
