/*
 * COM view of one Excel workbook. It can close the workbook, report whether it has a password or
 * set one, reach its worksheets, save it under a new name or format, and export it as PDF or XPS.
 * Callers may omit most VARIANT parameters. On Close and SaveAs, LCIDConversion makes the runtime
 * append the thread's locale id after the declared parameters.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
	[CompilerGenerated]
	[Guid("000208DA-0000-0000-C000-000000000046")]
	[ComImport]
	[TypeIdentifier]
	public interface _Workbook
	{
		/// <summary>
		/// LCIDConversion(3) places the locale id after the three declared parameters: SaveChanges,
		/// Filename and RouteWorkbook.
		/// </summary>
		[LCIDConversion(3)]
		[DispId(277)]
		void Close([Optional][In][MarshalAs(UnmanagedType.Struct)] object SaveChanges, [Optional][In][MarshalAs(UnmanagedType.Struct)] object Filename, [Optional][In][MarshalAs(UnmanagedType.Struct)] object RouteWorkbook);

		/// <summary>
		/// Read-only; tells whether the workbook is protected by a password.
		/// </summary>
		bool HasPassword { [LCIDConversion(0)]
			[DispId(290)]
			get; }

		/// <summary>
		/// Returns the worksheet collection, which can be enumerated through the Sheets interface.
		/// </summary>
		Sheets Worksheets { [DispId(494)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get; }

		/// <summary>
		/// SaveAs has twelve declared parameters, so LCIDConversion(12) appends the locale id last.
		/// AccessMode is a typed enum that defaults to xlNoChange, not an optional VARIANT.
		/// </summary>
		[DispId(1925)]
		[LCIDConversion(12)]
		void SaveAs([Optional][MarshalAs(UnmanagedType.Struct)][In] object Filename, [Optional][MarshalAs(UnmanagedType.Struct)][In] object FileFormat, [Optional][In][MarshalAs(UnmanagedType.Struct)] object Password, [MarshalAs(UnmanagedType.Struct)][Optional][In] object WriteResPassword, [MarshalAs(UnmanagedType.Struct)][Optional][In] object ReadOnlyRecommended, [Optional][MarshalAs(UnmanagedType.Struct)][In] object CreateBackup, [Optional][In][DefaultParameterValue(XlSaveAsAccessMode.xlNoChange)] XlSaveAsAccessMode AccessMode, [MarshalAs(UnmanagedType.Struct)][Optional][In] object ConflictResolution, [Optional][MarshalAs(UnmanagedType.Struct)][In] object AddToMru, [Optional][In][MarshalAs(UnmanagedType.Struct)] object TextCodepage, [MarshalAs(UnmanagedType.Struct)][Optional][In] object TextVisualLayout, [MarshalAs(UnmanagedType.Struct)][Optional][In] object Local);

		/// <summary>
		/// The getter and setter share DispId 429 and pass the value as a BSTR.
		/// </summary>
		string Password { [return: MarshalAs(UnmanagedType.BStr)]
			[DispId(429)]
			get;[param: MarshalAs(UnmanagedType.BStr)]
			[param: In]
			[DispId(429)]
			set; }

		/// <summary>
		/// Type is the only required argument and chooses PDF or XPS. From and To limit the page
		/// range, and this method has no LCIDConversion.
		/// </summary>
		[DispId(2493)]
		void ExportAsFixedFormat([In] XlFixedFormatType Type, [MarshalAs(UnmanagedType.Struct)][Optional][In] object Filename, [Optional][In][MarshalAs(UnmanagedType.Struct)] object Quality, [MarshalAs(UnmanagedType.Struct)][Optional][In] object IncludeDocProperties, [Optional][In][MarshalAs(UnmanagedType.Struct)] object IgnorePrintAreas, [Optional][In][MarshalAs(UnmanagedType.Struct)] object From, [Optional][In][MarshalAs(UnmanagedType.Struct)] object To, [Optional][In][MarshalAs(UnmanagedType.Struct)] object OpenAfterPublish, [Optional][MarshalAs(UnmanagedType.Struct)][In] object FixedFormatExtClassPtr);
	}
}
