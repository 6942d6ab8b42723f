/*
 * Declares the COM class for a collection of journal entry lines, with runtime-forwarded members
 * for indexed access, enumeration through foreach and a count.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;

namespace WELRANO
{
	[Guid("04648DA5-3147-494E-9A9B-92EDFD1DCFFA")]
	[ClassInterface(ClassInterfaceType.None)]
	[DefaultMember("Item")]
	[ComImport]
	public class JournalEntryLinesClass : _JournalEntryLines, JournalEntryLines, System.Collections.IEnumerable
	{
		/// <summary>
		/// DispId 0 makes Item the COM default value, matching DefaultMember("Item"), so late-bound
		/// callers can index the collection without naming Item; the index is a plain int.
		/// </summary>
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern JournalEntryLine Item([In] int Index);


		[DispId(-4)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern System.Collections.IEnumerator GetEnumerator();

		[DispId(1610809350)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern int Count();
	}
}
