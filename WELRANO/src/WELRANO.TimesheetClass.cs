/*
 * Declares a COM-imported coclass whose three methods are extern calls forwarded to the COM object
 * by dispatch ID; ClassInterfaceType.None means no class interface is generated for it.
 */
namespace WELRANO
{
	using System;
	using System.Security.Permissions;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	[ClassInterface(((System.Int16)(0)))]
	[Guid("27D602BB-6DBF-4902-9EBA-E45574806125")]
	[ComImport()]
	public class TimesheetClass : _Timesheet, Timesheet
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809360)]
		public extern virtual void Approve();
		//
		// Summary:
		//     Saves all changes to the timesheet
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809361)]
		public extern virtual void Save();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809362)]
		public extern virtual void SubmitForApproval();
	}
}
