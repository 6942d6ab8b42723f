/*
 * Declares managed counterparts of COM types for customer data, which the runtime marshals to and
 * from the unmanaged side. The three record structs are successive layouts of one customer record.
 * Each keeps every field of the one before it, in the same order, and adds fields only at the end.
 * CustomerSetClass is an imported COM class whose extern methods have no managed body, so each
 * call goes to the COM object. CustomerSet___v0 declares the same methods under the same dispatch
 * ids, plus several properties and an indexer that the class does not expose itself.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WELRANO
{
	/// <summary>
	/// Sequential layout with Pack=4 makes field order and size part of the binary contract, so
	/// renaming a field is harmless but reordering, retyping or inserting one shifts every later
	/// offset. Pack=4 also caps alignment at 4 bytes, so the 8-byte currency fields start on a
	/// 4-byte boundary.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=4)]
	[Guid("F1C4F672-E9FE-407E-8DC6-8DB8C1219768")]
	public struct CustomerProps
	{
		/// <summary>
		/// Both flags are 2-byte integers, so a C# bool cannot replace them without changing the
		/// layout.
		/// </summary>
		public Int16 flgNew; 
		public Int16 flgDeleted; 
		/// <summary>
		/// Each BStr field crosses the boundary as a length-prefixed COM string, and a null string
		/// is passed as a null BSTR.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)] public string sRecordID; 
		[MarshalAs(UnmanagedType.BStr)] public string OrganizationID;
		[MarshalAs(UnmanagedType.BStr)] public string CustomerID;
		[MarshalAs(UnmanagedType.BStr)] public string Description;
		[MarshalAs(UnmanagedType.BStr)] public string BankAccount;
		[MarshalAs(UnmanagedType.BStr)] public string GiroAccount;
		[MarshalAs(UnmanagedType.BStr)] public string CurrencyID;
		[MarshalAs(UnmanagedType.BStr)] public string PaymentConditionID;
		[MarshalAs(UnmanagedType.BStr)] public string DeliveryConditionID;
		[MarshalAs(UnmanagedType.BStr)] public string AccountManagerID;
		[MarshalAs(UnmanagedType.BStr)] public string CustomerGroupID;
		[MarshalAs(UnmanagedType.BStr)] public string ChargeVat;
		[MarshalAs(UnmanagedType.BStr)] public string CreditSqueeze;
		/// <summary>
		/// DunForPayment is numeric, unlike the string-typed settings above it, so it must stay
		/// Int16 to keep the offsets of the later fields.
		/// </summary>
		public Int16 DunForPayment;
		/// <summary>
		/// Currency marshals the decimal as a COM CURRENCY, which holds 4 decimal places. A value
		/// such as 12.34567 cannot be stored exactly in that format.
		/// </summary>
		[MarshalAs(UnmanagedType.Currency)]  public decimal CreditLimit;
		[MarshalAs(UnmanagedType.Currency)]  public decimal Rebate;
		[MarshalAs(UnmanagedType.BStr)] public string PriceListID;
		[MarshalAs(UnmanagedType.BStr)] public string CollectiveInvoiceSystemID;
		public Int32 InvoiceCount;
	}
}

namespace WELRANO
{
	/// <summary>
	/// Same prefix as CustomerProps through InvoiceCount, so code reading only those fields sees
	/// identical offsets in both structs.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=4)]
	[Guid("CF4AF920-4231-4AFF-B681-E1B643C78060")]
	public struct CustomerProps2
	{
		public Int16 flgNew; 
		public Int16 flgDeleted; 
		[MarshalAs(UnmanagedType.BStr)] public string sRecordID; 
		[MarshalAs(UnmanagedType.BStr)] public string OrganizationID;
		[MarshalAs(UnmanagedType.BStr)] public string CustomerID;
		[MarshalAs(UnmanagedType.BStr)] public string Description;
		[MarshalAs(UnmanagedType.BStr)] public string BankAccount;
		[MarshalAs(UnmanagedType.BStr)] public string GiroAccount;
		[MarshalAs(UnmanagedType.BStr)] public string CurrencyID;
		[MarshalAs(UnmanagedType.BStr)] public string PaymentConditionID;
		[MarshalAs(UnmanagedType.BStr)] public string DeliveryConditionID;
		[MarshalAs(UnmanagedType.BStr)] public string AccountManagerID;
		[MarshalAs(UnmanagedType.BStr)] public string CustomerGroupID;
		[MarshalAs(UnmanagedType.BStr)] public string ChargeVat;
		[MarshalAs(UnmanagedType.BStr)] public string CreditSqueeze;
		public Int16 DunForPayment;
		[MarshalAs(UnmanagedType.Currency)]  public decimal CreditLimit;
		[MarshalAs(UnmanagedType.Currency)]  public decimal Rebate;
		[MarshalAs(UnmanagedType.BStr)] public string PriceListID;
		[MarshalAs(UnmanagedType.BStr)] public string CollectiveInvoiceSystemID;
		public Int32 InvoiceCount;	
		/// <summary>
		/// These two 2-byte fields are the only additions over CustomerProps, and they are placed
		/// after InvoiceCount.
		/// </summary>
		public Int16 CombineInvoicesForTelebanking;
		public Int16 ApplyOrderSurcharge;
	}
}



namespace WELRANO
{
	/// <summary>
	/// Extends CustomerProps2 by five strings and two DateTime fields, all placed after
	/// ApplyOrderSurcharge.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=4)]
	[Guid("692D87E1-6D33-4910-BE89-B371BAA2990C")]
	public struct CustomerProps3
	{
		public Int16 flgNew; 
		public Int16 flgDeleted; 
		[MarshalAs(UnmanagedType.BStr)] public string sRecordID; 
		[MarshalAs(UnmanagedType.BStr)] public string OrganizationID;
		[MarshalAs(UnmanagedType.BStr)] public string CustomerID;
		[MarshalAs(UnmanagedType.BStr)] public string Description;
		[MarshalAs(UnmanagedType.BStr)] public string BankAccount;
		[MarshalAs(UnmanagedType.BStr)] public string GiroAccount;
		[MarshalAs(UnmanagedType.BStr)] public string CurrencyID;
		[MarshalAs(UnmanagedType.BStr)] public string PaymentConditionID;
		[MarshalAs(UnmanagedType.BStr)] public string DeliveryConditionID;
		[MarshalAs(UnmanagedType.BStr)] public string AccountManagerID;
		[MarshalAs(UnmanagedType.BStr)] public string CustomerGroupID;
		[MarshalAs(UnmanagedType.BStr)] public string ChargeVat;
		[MarshalAs(UnmanagedType.BStr)] public string CreditSqueeze;
		public Int16 DunForPayment;
		[MarshalAs(UnmanagedType.Currency)]  public decimal CreditLimit;
		[MarshalAs(UnmanagedType.Currency)]  public decimal Rebate;
		[MarshalAs(UnmanagedType.BStr)] public string PriceListID;
		[MarshalAs(UnmanagedType.BStr)] public string CollectiveInvoiceSystemID;
		public Int32 InvoiceCount;	
		public Int16 CombineInvoicesForTelebanking;
		public Int16 ApplyOrderSurcharge;
		[MarshalAs(UnmanagedType.BStr)] public string IsPurchaseOrganization;
		[MarshalAs(UnmanagedType.BStr)] public string InvoiceInsteadOfMember;
		[MarshalAs(UnmanagedType.BStr)] public string ReceiveInvoiceList;
		[MarshalAs(UnmanagedType.BStr)] public string CustomerKeyOfPurchOrg;
		[MarshalAs(UnmanagedType.BStr)] public string PurchOrgMemberID;
		/// <summary>
		/// These DateTime fields take the runtime's default marshalling for DateTime because
		/// neither has a MarshalAs attribute.
		/// </summary>
		public DateTime DateCreated;
		public DateTime LastUpdate;
	}
}



namespace WELRANO
{
	/// <summary>
	/// Because the class is ComImport and creatable, `new CustomerSetClass()` has the runtime
	/// create the COM object registered under this Guid. ClassInterface None means the class
	/// exposes no generated class interface of its own.
	/// </summary>
	[ComImport, Guid("2349BBB4-57D1-11D4-83FF-00A0C9CA15AD")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	public class CustomerSetClass : _CustomerSet, CustomerSet
	{
		/// <summary>
		/// The decimal dispatch ids equal the hex ids in CustomerSet___v0. For example, 1610809347
		/// is 0x60000000 + 0x30003 = 0x60030003, the id of that interface's Connect. Changing
		/// either id breaks late-bound calls that use it.
		/// </summary>
		[DispId(1610809347)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DebuggerHidden]
		[DebuggerStepThrough]
		public virtual extern void  Connect([In, MarshalAs(UnmanagedType.Interface)] Administration Admin);

		/// <summary>
		/// MarshalAs Struct passes Index as a VARIANT, so the argument's runtime type is what
		/// reaches the COM side.
		/// </summary>
		[DispId(1610809348)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DebuggerHidden]
		[DebuggerStepThrough]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Customer  Item([In, MarshalAs(UnmanagedType.Struct)] object Index);

		[DispId(1610809349)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DebuggerHidden]
		[DebuggerStepThrough]
		public virtual extern int  Count();

		[DispId(1610809350)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DebuggerHidden]
		[DebuggerStepThrough]
		public virtual extern void  Clear();

		/// <summary>
		/// The int result is returned as produced by the COM method, without interpretation here.
		/// </summary>
		[DispId(1610809351)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DebuggerHidden]
		[DebuggerStepThrough]
		public virtual extern int  SelectQBE();

		[DispId(1610809352)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DebuggerHidden]
		[DebuggerStepThrough]
		public virtual extern void  Remove();

		/// <summary>
		/// The four Move methods (ids 0x60030009 to 0x6003000c) each return a Customer interface
		/// pointer from the COM object.
		/// </summary>
		[DispId(1610809353)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DebuggerHidden]
		[DebuggerStepThrough]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Customer  MoveFirst();

		[DispId(1610809354)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DebuggerHidden]
		[DebuggerStepThrough]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Customer  MoveNext();

		[DispId(1610809355)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DebuggerHidden]
		[DebuggerStepThrough]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Customer  MovePrev();

		[DispId(1610809356)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DebuggerHidden]
		[DebuggerStepThrough]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Customer  MoveLast();
	}

}



namespace WELRANO
{
	/// <summary>
	/// The interface is hidden in the type library but still callable from managed code through a
	/// cast of the COM object.
	/// </summary>
	[ComImport, Guid("5DBA972B-857A-11D4-8400-00A0C9CA15AD")]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface CustomerSet___v0
	{
		[DebuggerStepThrough]
		[DebuggerHidden]
		[DispId(0x60030003)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Connect([In, MarshalAs(UnmanagedType.Interface)] Administration Admin);
		[DispId(0x60030004)]
		[DebuggerHidden]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DebuggerStepThrough]
		[return: MarshalAs(UnmanagedType.Interface)]
		Customer Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
		[DebuggerStepThrough]
		[DebuggerHidden]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60030005)]
		int Count();
		[DispId(0x60030006)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DebuggerHidden]
		[DebuggerStepThrough]
		void Clear();
		/// <summary>
		/// ActiveCustomer has only a getter, so callers cannot assign it through this interface.
		/// </summary>
		[DispId(0x68030001)]
		Customer ActiveCustomer { [DispId(0x68030001), MethodImpl(MethodImplOptions.InternalCall), DebuggerHidden, DebuggerStepThrough] [return: MarshalAs(UnmanagedType.Interface)] get; }
		/// <summary>
		/// Pos has both a getter and a setter under one dispatch id, 0x68030000, which is how COM
		/// pairs a property's get and put.
		/// </summary>
		[DispId(0x68030000)]
		int Pos { [DispId(0x68030000), DebuggerStepThrough, DebuggerHidden, MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall), DebuggerStepThrough, DebuggerHidden, DispId(0x68030000)] [param: In] set; }
		[DebuggerHidden]
		[DispId(0x60030007)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DebuggerStepThrough]
		int SelectQBE();
		[DebuggerStepThrough]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0x60030008)]
		[DebuggerHidden]
		void Remove();
		[DebuggerStepThrough]
		[DispId(0x60030009)]
		[DebuggerHidden]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		Customer MoveFirst();
		[DebuggerStepThrough]
		[DebuggerHidden]
		[DispId(0x6003000a)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		Customer MoveNext();
		[DebuggerHidden]
		[DispId(0x6003000b)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DebuggerStepThrough]
		[return: MarshalAs(UnmanagedType.Interface)]
		Customer MovePrev();
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DebuggerHidden]
		[DebuggerStepThrough]
		[DispId(0x6003000c)]
		Customer MoveLast();
		/// <summary>
		/// IncludeUnpaidInvoices has only a setter, so its current value cannot be read back
		/// through this interface.
		/// </summary>
		[DispId(0x6803000f)]
		bool IncludeUnpaidInvoices { [MethodImpl(MethodImplOptions.InternalCall), DebuggerHidden, DispId(0x6803000f), DebuggerStepThrough] [param: In] set; }
		/// <summary>
		/// IndexerName gives the indexer the name XML for callers that do not use C# indexer
		/// syntax. If a caller omits the arguments, Start defaults to 1 and Count to 0, and those
		/// defaults are what reach the COM side. The getter returns a BSTR.
		/// </summary>
		[IndexerName("XML")]
		[DebuggerHidden]
		[DispId(0x6803000e)]
		string this[[In] int Start = 1, [In] int Count = 0] { [return: MarshalAs(UnmanagedType.BStr)] [DebuggerStepThrough, MethodImpl(MethodImplOptions.InternalCall), DebuggerHidden, DispId(0x6803000e)] get; }
	}
}
