/*
 * Declares a COM-imported timesheet line coclass whose extern methods forward to the COM object by
 * dispatch ID.
 */
namespace WELRANO
{
	using System;
	using System.Security.Permissions;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	[ClassInterface(((System.Int16)(0)))]
	[Guid("78B60F61-CC70-423E-84B3-E8802FC60D00")]
	[ComImport()]
	public class TimesheetLineClass : _TimesheetLine, TimesheetLine
	{
		/// <summary>
		/// Each cast method returns the object's COM interface pointer, marshaled as the named
		/// managed interface type.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809363)]
		public extern virtual TimesheetLineHours CastToTimesheetLineHours();
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809364)]
		public extern virtual TimesheetLineProducts CastToTimesheetLineProducts();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809365)]
		public extern virtual void Delete();
	}
}
