/*
 * Declares the managed side of a COM component that holds supplier records: a fixed-layout value
 * type for one supplier's fields, a COM-imported class whose methods have no managed bodies, and
 * an interface with the same dispatch slots plus a position, a current-record property and an XML
 * indexer. The runtime forwards every call to the COM object, so results such as the Supplier
 * returned by MoveNext are decided outside this code.
 */
namespace WELRANO
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// Sequential layout with Pack=4 keeps the declared field order and caps alignment at 4 bytes,
	/// so flgNew sits at offset 0, flgDeleted at 2 and the first string pointer at 4, even where
	/// that pointer is 8 bytes wide.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=4), Guid("451563B5-7D03-480E-8B8A-81E17830B7AE")]
	public struct SupplierProps3
	{
		/// <summary>
		/// Two-byte integers rather than bool, so each flag fills exactly 16 bits in the native
		/// layout.
		/// </summary>
		public short flgNew;
		public short flgDeleted;
		/// <summary>
		/// Each string field crosses as a BSTR pointer, so it takes one pointer-sized slot in the
		/// layout rather than inline characters.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public string sRecordID;
		[MarshalAs(UnmanagedType.BStr)]
		public string OrganizationID;
		[MarshalAs(UnmanagedType.BStr)]
		public string SupplierID;
		[MarshalAs(UnmanagedType.BStr)]
		public string Description;
		[MarshalAs(UnmanagedType.BStr)]
		public string BankAccount;
		[MarshalAs(UnmanagedType.BStr)]
		public string GiroAccount;
		[MarshalAs(UnmanagedType.BStr)]
		public string CurrencyID;
		[MarshalAs(UnmanagedType.BStr)]
		public string PaymentConditionID;
		[MarshalAs(UnmanagedType.BStr)]
		public string DeliveryConditionID;
		[MarshalAs(UnmanagedType.BStr)]
		public string SupplierGroupID;
		[MarshalAs(UnmanagedType.BStr)]
		public string VatScenarioID;
		[MarshalAs(UnmanagedType.BStr)]
		public string CustomerIDSupplier;
		[MarshalAs(UnmanagedType.BStr)]
		public string BankName;
		[MarshalAs(UnmanagedType.BStr)]
		public string BankStreet;
		[MarshalAs(UnmanagedType.BStr)]
		public string BankCity;
		[MarshalAs(UnmanagedType.BStr)]
		public string BankCountryID;
		[MarshalAs(UnmanagedType.BStr)]
		public string SwiftAddress;
		[MarshalAs(UnmanagedType.BStr)]
		public string GiroAccountBank;
		[MarshalAs(UnmanagedType.BStr)]
		public string AccountID;
		public int InvoiceCount;
		/// <summary>
		/// InvoiceCount starts on a 4-byte boundary and this short ends 6 bytes later, so two
		/// padding bytes come before DateCreated to reach the next boundary that Pack=4 allows.
		/// </summary>
		public short CombineInvoicesForTelebanking;
		public System.DateTime DateCreated;
		public System.DateTime LastUpdate;
	}
}

namespace WELRANO
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	/// <summary>
	/// Constructing this ComImport class creates the COM object, and each extern InternalCall
	/// member is routed to it, so none of these methods has a managed body to edit.
	/// </summary>
	[ClassInterface((short) 0), Guid("2349BBA4-57D1-11D4-83FF-00A0C9CA15AD"), TypeLibType((short) 2)]
	[ComImport]
	public class SupplierSetClass: _SupplierSet, SupplierSet
	{
		// Methods
		[DispId(0x60030003), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Connect([MarshalAs(UnmanagedType.Interface), In] Administration Admin);
		/// <summary>
		/// Index is marshaled as a VARIANT, so any value that can be wrapped in a VARIANT may be
		/// passed; the COM object decides which record it selects.
		/// </summary>
		[DispId(0x60030004), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Supplier Item([MarshalAs(UnmanagedType.Struct), In] object Index);
		[DispId(0x60030005), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int Count();
		[DispId(0x60030006), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Clear();
		[DispId(0x60030007), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int SelectQBE();
		[DispId(0x60030008), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Remove();
		[DispId(0x60030009), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Supplier MoveFirst();
		[DispId(0x6003000a), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Supplier MoveNext();
		[DispId(0x6003000b), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Supplier MovePrev();
		[DispId(0x6003000c), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Supplier MoveLast();
	}

	/// <summary>
	/// Reuses the class's dispatch IDs for the shared methods, so the same slot numbers reach the
	/// same operations, and adds Pos, ActiveSupplier and the XML indexer, which the class does not
	/// declare.
	/// </summary>
	[Guid("5DBA9724-857A-11D4-8400-00A0C9CA15AD"), TypeLibType((short) 0x10)]
	[ComImport]
	public interface SupplierSet___v0
	{
        [DispId(0x60030003), MethodImpl(MethodImplOptions.InternalCall)]
		void Connect([MarshalAs(UnmanagedType.Interface), In] Administration Admin);
        [DispId(0x60030004), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Supplier Item([MarshalAs(UnmanagedType.Struct), In] object Index);
        [DispId(0x60030005), MethodImpl(MethodImplOptions.InternalCall)]
        int Count();
        [DispId(0x60030006), MethodImpl(MethodImplOptions.InternalCall)]
        void Clear();
        [DispId(0x68030001)]
        Supplier ActiveSupplier
        {
            [DispId(0x68030001), MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(0x68030000)]
        int Pos
        {
            [DispId(0x68030000), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x68030000), MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        [DispId(0x60030007), MethodImpl(MethodImplOptions.InternalCall)]
        int SelectQBE();
        [DispId(0x60030008), MethodImpl(MethodImplOptions.InternalCall)]
        void Remove();
        [DispId(0x60030009), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Supplier MoveFirst();
        [DispId(0x6003000a), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Supplier MoveNext();
        [DispId(0x6003000b), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Supplier MovePrev();
        [DispId(0x6003000c), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Supplier MoveLast();
        /// <summary>
        /// IndexerName exposes this indexer as XML; calls that omit arguments send Start=1 and
        /// Count=0, and the BSTR result comes back as a string.
        /// </summary>
        [IndexerName("XML")]
        [DispId(0x6803000e)]
        string this[[In] int Start = 1, [In] int Count = 0]
        {
            [DispId(0x6803000e), MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
    }
}
