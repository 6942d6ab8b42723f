/*
 * Declares the creatable COM class for a journal, whose members have no managed body and are
 * routed by the runtime to the COM object. It implements _Journal, Journal and the event
 * interface, and ComSourceInterfaces names __Journal as its event source in a string ending in the
 * double null that the attribute's list format requires. Its members connect the journal to an
 * administration, load, save, delete and undo it, and expose page-number properties. They also
 * create several kinds of transaction and look up journal and transaction IDs.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WELRANO
{
	[Guid("2349BB34-57D1-11D4-83FF-00A0C9CA15AD")]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ComSourceInterfaces("WELRANO.__Journal\0\0")]
	[ComImport]
	public class JournalClass : _Journal, Journal, __Journal_Event
	{
		[DispId(1610809400)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void Connect([In][MarshalAs(UnmanagedType.Interface)] Administration Administration);


		[DispId(1610809401)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void Clear();

		/// <summary>
		/// The ID goes in and out by reference, so the COM object may overwrite the caller's
		/// string; Load_ByVal below takes it by value and leaves the caller's variable untouched.
		/// </summary>
		[DispId(1610809402)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void Load([In][Out][MarshalAs(UnmanagedType.BStr)] ref string JournalID);

		[DispId(1610809403)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void Save();

		[DispId(1610809404)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void Delete();

		[DispId(1610809405)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void Undo();

		[DispId(1745027073)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[SpecialName]
		public virtual extern int get_PageNumberDay();

		/// <summary>
		/// The setter takes its value by reference, so a caller must pass a variable rather than a
		/// literal, and the COM side may write back into it.
		/// </summary>
		[DispId(1745027073)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[SpecialName]
		public virtual extern void set_PageNumberDay([In][Out] ref int p0);

		[DispId(1745027072)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[SpecialName]
		public virtual extern int get_PageNumberPeriod();

		[DispId(1745027072)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[SpecialName]
		public virtual extern void set_PageNumberPeriod([In][Out] ref int p0);

		// _Journal declares both as properties; the accessor methods above cannot implement them.
		extern int _Journal.PageNumberDay { [DispId(1745027073)] get; [DispId(1745027073)] set; }
		/// <summary>
		/// These share their DispIds with the get_ and set_ methods above, so both paths reach the
		/// same COM property: a JournalClass reference uses the methods, while a _Journal reference
		/// uses the properties.
		/// </summary>
		extern int _Journal.PageNumberPeriod { [DispId(1745027072)] get; [DispId(1745027072)] set; }

		[DispId(1610809448)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern FinTrans NewFinTrans();


		[DispId(1610809489)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void Load_ByVal([In][MarshalAs(UnmanagedType.BStr)] string JournalID);

		[DispId(1610809528)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool TransactionIDInUse([In] int FindTransactionID);

		[DispId(1610809529)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int GetHighestTransactionID();


		[DispId(1610809567)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern ProductsReceivedTrans NewProductsReceivedTrans();

		[DispId(1610809602)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern ProjectMaterialsTrans NewProjectMaterialsTrans([In][MarshalAs(UnmanagedType.BStr)] string ProjectKey);

		[DispId(1610809603)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool Exists([In][MarshalAs(UnmanagedType.BStr)] string JournalID);

		[DispId(1610809638)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern ProjectMutTrans NewProjectMutTrans([In][MarshalAs(UnmanagedType.BStr)] string ProjectKey);
	}
}
