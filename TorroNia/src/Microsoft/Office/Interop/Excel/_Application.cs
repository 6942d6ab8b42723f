/*
 * COM view of the Excel application object, cut down to a small set of members: running a macro,
 * reaching the open workbooks, toggling alerts, screen updating, window visibility and event
 * handling, and quitting. Workbooks leads to the Workbooks interface, whose Open returns a
 * Workbook for saving, exporting or closing. Each member's DispId is Excel's dispatch id for it.
 * Where LCIDConversion(0) appears, the runtime passes the thread's locale id as the first
 * unmanaged argument, ahead of any value being set.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Reflection;

namespace Microsoft.Office.Interop.Excel
{
	[CompilerGenerated]
	[DefaultMember("_Default")]
	[Guid("000208D5-0000-0000-C000-000000000046")]
	[ComImport]
	[TypeIdentifier]
	public interface _Application
	{
		/// <summary>
		/// Runs the macro named by Macro and passes up to thirty optional positional arguments;
		/// callers may omit the unused ones. Whatever the macro returns comes back as a
		/// VARIANT-backed object.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		[DispId(259)]
		object Run([In][MarshalAs(UnmanagedType.Struct)][Optional] object Macro, [MarshalAs(UnmanagedType.Struct)][Optional][In] object Arg1, [MarshalAs(UnmanagedType.Struct)][Optional][In] object Arg2, [Optional][MarshalAs(UnmanagedType.Struct)][In] object Arg3, [Optional][MarshalAs(UnmanagedType.Struct)][In] object Arg4, [Optional][MarshalAs(UnmanagedType.Struct)][In] object Arg5, [MarshalAs(UnmanagedType.Struct)][Optional][In] object Arg6, [MarshalAs(UnmanagedType.Struct)][Optional][In] object Arg7, [Optional][MarshalAs(UnmanagedType.Struct)][In] object Arg8, [MarshalAs(UnmanagedType.Struct)][Optional][In] object Arg9, [MarshalAs(UnmanagedType.Struct)][Optional][In] object Arg10, [Optional][MarshalAs(UnmanagedType.Struct)][In] object Arg11, [Optional][MarshalAs(UnmanagedType.Struct)][In] object Arg12, [Optional][MarshalAs(UnmanagedType.Struct)][In] object Arg13, [Optional][MarshalAs(UnmanagedType.Struct)][In] object Arg14, [MarshalAs(UnmanagedType.Struct)][In][Optional] object Arg15, [MarshalAs(UnmanagedType.Struct)][Optional][In] object Arg16, [Optional][MarshalAs(UnmanagedType.Struct)][In] object Arg17, [Optional][MarshalAs(UnmanagedType.Struct)][In] object Arg18, [Optional][MarshalAs(UnmanagedType.Struct)][In] object Arg19, [Optional][MarshalAs(UnmanagedType.Struct)][In] object Arg20, [Optional][MarshalAs(UnmanagedType.Struct)][In] object Arg21, [Optional][MarshalAs(UnmanagedType.Struct)][In] object Arg22, [Optional][MarshalAs(UnmanagedType.Struct)][In] object Arg23, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Arg24, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Arg25, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Arg26, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Arg27, [MarshalAs(UnmanagedType.Struct)][Optional][In] object Arg28, [Optional][MarshalAs(UnmanagedType.Struct)][In] object Arg29, [Optional][In][MarshalAs(UnmanagedType.Struct)] object Arg30);

		/// <summary>
		/// Returns the workbooks open in this Excel instance; use Open on it to load a file.
		/// </summary>
		Workbooks Workbooks { [DispId(572)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get; }

		/// <summary>
		/// When false, Excel suppresses prompts such as overwrite or save-changes confirmations,
		/// which would otherwise block an unattended save, close or quit.
		/// </summary>
		bool DisplayAlerts { [LCIDConversion(0), DispId(343)]
			get;[LCIDConversion(0), DispId(343)]
			[param: In]
			set; }

		/// <summary>
		/// Ends the Excel application. If DisplayAlerts is true, unsaved workbooks can still raise
		/// a save prompt first.
		/// </summary>
		[DispId(302)]
		void Quit();

		/// <summary>
		/// When false, Excel stops redrawing its window while changes are made.
		/// </summary>
		bool ScreenUpdating { [LCIDConversion(0), DispId(382)]
			get;[DispId(382), LCIDConversion(0)]
			[param: In]
			set; }

		/// <summary>
		/// Controls whether the Excel window is shown to the user.
		/// </summary>
		bool Visible { [LCIDConversion(0), DispId(558)]
			get;[DispId(558), LCIDConversion(0)]
			[param: In]
			set; }

		/// <summary>
		/// When false, workbook and sheet event handlers do not fire. Unlike its neighbours, this
		/// property carries no LCIDConversion.
		/// </summary>
		bool EnableEvents { [DispId(1212)]
			get;[param: In]
			[DispId(1212)]
			set; }
	}
}
