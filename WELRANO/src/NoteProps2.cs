/*
 * Lays out a note record like NoteProps but with Subject inserted before Text. Text therefore sits
 * at a later offset, and the two structs cannot stand in for each other when passed to native
 * code.
 */
namespace WELRANO;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Pack = 4)]
[Guid("48455048-79C2-4BEC-808A-2B2E55EF0944")]
public struct NoteProps2
{
	public short flgNew;

	public short flgDeleted;

	[MarshalAs(UnmanagedType.BStr)]
	public string sRecordID;

	public int NoteID;

	[MarshalAs(UnmanagedType.BStr)]
	public string NoteTypeID;

	public DateTime NoteDate;

	public DateTime ActionDate;

	[MarshalAs(UnmanagedType.BStr)]
	public string Completed;

	[MarshalAs(UnmanagedType.BStr)]
	public string Document;

	[MarshalAs(UnmanagedType.BStr)]
	public string Subject;

	[MarshalAs(UnmanagedType.BStr)]
	public string Text;
}
