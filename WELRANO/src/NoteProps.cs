/*
 * Lays out a note record to match a native structure field for field, with 4-byte packing. Strings
 * cross as BSTR pointers, so field order and types must stay as they are.
 */
namespace WELRANO;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Pack = 4)]
[Guid("3D30F97F-E057-4909-80A6-0570DF5B02B1")]
public struct NoteProps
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
	public string Text;
}
