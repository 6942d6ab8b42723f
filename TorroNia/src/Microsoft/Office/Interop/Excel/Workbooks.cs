/*
 * COM view of Excel's collection of open workbooks, reduced to enumeration plus Open, which loads
 * a file and returns it as a Workbook.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Reflection;

namespace Microsoft.Office.Interop.Excel
{
	[CompilerGenerated]
	[TypeIdentifier]
	[DefaultMember("_Default")]
	[Guid("000208DB-0000-0000-C000-000000000046")]
	[ComImport]
	public interface Workbooks : IEnumerable
	{
		/// <summary>
		/// Only Filename is required. The other fourteen arguments are optional VARIANTs that
		/// callers may leave out. LCIDConversion(15) makes the runtime append the current thread's
		/// locale id after all fifteen declared parameters, which is where Excel's unmanaged
		/// signature expects it.
		/// </summary>
		[LCIDConversion(15)]
		[DispId(1923)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Workbook Open([In][MarshalAs(UnmanagedType.BStr)] string Filename, [Optional][MarshalAs(UnmanagedType.Struct)][In] object UpdateLinks, [Optional][MarshalAs(UnmanagedType.Struct)][In] object ReadOnly, [Optional][MarshalAs(UnmanagedType.Struct)][In] object Format, [Optional][MarshalAs(UnmanagedType.Struct)][In] object Password, [Optional][MarshalAs(UnmanagedType.Struct)][In] object WriteResPassword, [Optional][MarshalAs(UnmanagedType.Struct)][In] object IgnoreReadOnlyRecommended, [Optional][MarshalAs(UnmanagedType.Struct)][In] object Origin, [Optional][MarshalAs(UnmanagedType.Struct)][In] object Delimiter, [Optional][MarshalAs(UnmanagedType.Struct)][In] object Editable, [Optional][MarshalAs(UnmanagedType.Struct)][In] object Notify, [Optional][MarshalAs(UnmanagedType.Struct)][In] object Converter, [Optional][MarshalAs(UnmanagedType.Struct)][In] object AddToMru, [Optional][MarshalAs(UnmanagedType.Struct)][In] object Local, [Optional][MarshalAs(UnmanagedType.Struct)][In] object CorruptLoad);
	}
}
