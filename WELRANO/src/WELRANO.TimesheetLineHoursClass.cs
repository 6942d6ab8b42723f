/*
 * Declares a COM-imported hour-line coclass that also lists _TimesheetLine among its interfaces,
 * so one object takes both line and hour-line calls.
 */
namespace WELRANO
{
	using System;
	using System.Security.Permissions;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	[ClassInterface(((System.Int16)(0)))]
	[Guid("15377567-C465-4A6F-95C9-F4A23183EE4D")]
	[ComImport()]
	public class TimesheetLineHoursClass : _TimesheetLineHours, TimesheetLineHours, _TimesheetLine
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809382)]
		public extern virtual void Delete();
		
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual TimesheetLineHours CastToTimesheetLineHours();
		
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public extern virtual TimesheetLineProducts CastToTimesheetLineProducts();
		/// <summary>
		/// Explicit implementation of _TimesheetLine.Delete, separate from the public Delete, which
		/// uses the same dispatch ID as TimesheetLineHours___v0.Delete; calls through a
		/// _TimesheetLine reference bind here.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void WELRANO._TimesheetLine.Delete();
	}
}
