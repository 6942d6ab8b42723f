/*
 * Declares the managed view of an unmanaged COM interface for a journal record, so .NET code calls
 * an existing COM object through a runtime callable wrapper instead of implementing the interface
 * itself. Every member is marked InternalCall and carries a DispId, so early-bound callers go
 * through the vtable and late-bound callers go through IDispatch using those ids. Strings cross
 * the boundary as BSTRs, and related objects such as Administration, TextList and the transaction
 * types come back as COM interface pointers. Besides properties and state flags, it exposes record
 * operations (Load, Save, Delete, Undo, Clear) and factory methods that return new transaction
 * objects.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WELRANO
{
	/// <summary>
	/// The Guid must equal the interface ID of the unmanaged interface, because casting a COM
	/// object to this type queries for it; a wrong value makes that cast throw
	/// InvalidCastException. Because the interface is ComImport, member declaration order defines
	/// the vtable slots, so members must not be reordered, inserted or removed.
	/// </summary>
	[Guid("E821F4DA-134B-4438-ADF4-2DA388DB931F")]
	[TypeLibType(16)]
	[ComImport]
	public interface Journal___v3
	{
		/// <summary>
		/// Each DispId must match the id in the type library, since late-bound calls are dispatched
		/// by that number; the accessor repeats the property's id.
		/// </summary>
		[DispId(1745027102)]
		TextList AccountIDs
		{
			[DispId(1745027102)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// The Administration argument is marshaled as a COM interface pointer, so it must be a COM
		/// object or a managed object exposed to COM under that interface.
		/// </summary>
		[DispId(1610809400)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Connect([In] [MarshalAs(UnmanagedType.Interface)] Administration Administration);

		[DispId(1745027096)]
		Administration Administration
		{
			[DispId(1745027096)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1610809401)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Clear();

		/// <summary>
		/// JournalID is passed by reference with In and Out, so the BSTR goes in and whatever the
		/// COM side leaves in it is copied back into the caller's variable; callers need a
		/// variable, not a literal, and Load_ByVal below takes the id by value.
		/// </summary>
		[DispId(1610809402)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Load([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string JournalID);

		[DispId(1610809403)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Save();

		[DispId(1610809404)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Delete();

		[DispId(1610809405)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Undo();

		[DispId(1745027095)]
		string Database
		{
			[DispId(1745027095)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1745027094)]
		short FiscalYear
		{
			[DispId(1745027094)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1745027093)]
		bool IsNew
		{
			[DispId(1745027093)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1745027092)]
		bool IsDeleted
		{
			[DispId(1745027092)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1745027091)]
		bool IsChanged
		{
			[DispId(1745027091)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1745027090)]
		bool IsValid
		{
			[DispId(1745027090)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1745027089)]
		string BrokenRules
		{
			[DispId(1745027089)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1745027088)]
		TextList CurrencyIDs
		{
			[DispId(1745027088)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1745027087)]
		TextList SequenceIDs
		{
			[DispId(1745027087)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1745027086)]
		string JournalID
		{
			[DispId(1745027086)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1745027086)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027085)]
		string Description
		{
			[DispId(1745027085)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1745027085)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027084)]
		JournalTypes JournalType
		{
			[DispId(1745027084)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1745027084)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(1745027083)]
		TriState OpeningBalanceJournal
		{
			[DispId(1745027083)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1745027083)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(1745027082)]
		string AccountID
		{
			[DispId(1745027082)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1745027082)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027081)]
		string CurrencyID
		{
			[DispId(1745027081)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1745027081)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027080)]
		int NextTransactionID
		{
			[DispId(1745027080)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1745027080)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(1745027079)]
		int NextTransactionLineID
		{
			[DispId(1745027079)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1745027079)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(1745027078)]
		short OpeningBalance
		{
			[DispId(1745027078)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1745027077)]
		short YearBalance
		{
			[DispId(1745027077)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1745027076)]
		string SequenceID
		{
			[DispId(1745027076)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1745027076)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(1745027075)]
		SalesInvoiceTypes SalesInvoiceType
		{
			[DispId(1745027075)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1745027075)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(1745027074)]
		TriState ExportToClient
		{
			[DispId(1745027074)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1745027074)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		/// <summary>
		/// PageNumberDay is declared as a SpecialName method pair rather than a C# property because
		/// its setter takes the value by reference, which a C# property setter cannot express;
		/// callers use these methods directly or the setter-only PageNumberDay_ByVal.
		/// </summary>
		[DispId(1745027073)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		int get_PageNumberDay();

		/// <summary>
		/// p0 is In and Out, so the caller passes a variable and may find it changed when the call
		/// returns.
		/// </summary>
		[DispId(1745027073)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		void set_PageNumberDay([In] [Out] ref int p0);

		/// <summary>
		/// Same getter and by-reference setter pattern as PageNumberDay, with
		/// PageNumberPeriod_ByVal as the by-value setter.
		/// </summary>
		[DispId(1745027072)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		int get_PageNumberPeriod();

		[DispId(1745027072)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		void set_PageNumberPeriod([In] [Out] ref int p0);

		[DispId(1745027136)]
		string XML
		{
			[DispId(1745027136)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1745027136)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// Returned as a COM CURRENCY, a 64-bit integer scaled by 10,000, so at most four decimal
		/// places arrive; a CURRENCY holding 123456 becomes the decimal 12.3456. OpeningBalance
		/// above returns a short.
		/// </summary>
		[DispId(1745027140)]
		decimal OpeningBalance2
		{
			[DispId(1745027140)]
			[return: MarshalAs(UnmanagedType.Currency)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1745027139)]
		decimal YearBalance2
		{
			[DispId(1745027139)]
			[return: MarshalAs(UnmanagedType.Currency)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// The new FinTrans comes back as an interface pointer wrapped in a runtime callable
		/// wrapper, which keeps the COM object alive until the wrapper is collected or released
		/// with Marshal.ReleaseComObject.
		/// </summary>
		[DispId(1610809448)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		FinTrans NewFinTrans();

		/// <summary>
		/// By-value counterpart of Load, so a literal or read-only value can be passed and the
		/// caller's string is never overwritten.
		/// </summary>
		[DispId(1610809489)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Load_ByVal([In] [MarshalAs(UnmanagedType.BStr)] string JournalID);

		/// <summary>
		/// Setter-only and by value, for callers that cannot pass a ref int to set_PageNumberDay;
		/// it has its own DispId, distinct from PageNumberDay's.
		/// </summary>
		[DispId(1745027178)]
		int PageNumberDay_ByVal
		{
			[DispId(1745027178)]
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}

		[DispId(1745027177)]
		int PageNumberPeriod_ByVal
		{
			[DispId(1745027177)]
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}

		/// <summary>
		/// The id is passed by value and the result arrives as a COM VARIANT_BOOL converted to
		/// bool.
		/// </summary>
		[DispId(1610809528)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool TransactionIDInUse([In] int FindTransactionID);

		[DispId(1610809529)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int GetHighestTransactionID();

		[DispId(1745027260)]
		string SequenceKey
		{
			[DispId(1745027260)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1610809567)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ProductsReceivedTrans NewProductsReceivedTrans();

		/// <summary>
		/// ProjectKey is sent as a BSTR; the returned object is an interface pointer, handled like
		/// the other New factories.
		/// </summary>
		[DispId(1610809602)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ProjectMaterialsTrans NewProjectMaterialsTrans([In] [MarshalAs(UnmanagedType.BStr)] string ProjectKey);

		/// <summary>
		/// Takes JournalID by value, unlike Load, so the caller's string is not changed by the
		/// call.
		/// </summary>
		[DispId(1610809603)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool Exists([In] [MarshalAs(UnmanagedType.BStr)] string JournalID);

		[DispId(1610809638)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ProjectMutTrans NewProjectMutTrans([In] [MarshalAs(UnmanagedType.BStr)] string ProjectKey);
	}
}
