/*
 * COM interface onto Excel's page setup that exposes only the print area and the print title rows.
 * Both are strings passed as BSTRs, and calls go through IDispatch using each accessor's DispId.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
	[CompilerGenerated]
	[Guid("000208B4-0000-0000-C000-000000000046")]
	[ComImport]
	[TypeIdentifier]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface PageSetup
	{
		/// <summary>
		/// The getter and setter share DispId 1019, so both reach the same Excel property.
		/// </summary>
		string PrintArea
		{
			[DispId(1019)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.PreserveSig)]
			get;
			[DispId(1019)]
			[param: MarshalAs(UnmanagedType.BStr)]
			[param: In]
			[MethodImpl(MethodImplOptions.PreserveSig)]
			set;
		}

		/// <summary>
		/// These are the rows repeated at the top of each printed page. The getter and setter both
		/// dispatch through DispId 1024.
		/// </summary>
		string PrintTitleRows
		{
			[DispId(1024)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.PreserveSig)]
			get;
			[DispId(1024)]
			[param: MarshalAs(UnmanagedType.BStr)]
			[param: In]
			[MethodImpl(MethodImplOptions.PreserveSig)]
			set;
		}
	}
}
