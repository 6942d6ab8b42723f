/*
 * Lays out a note type record in native field order with 4-byte packing: two short flags followed
 * by three strings marshaled as BSTR pointers.
 */
namespace WELRANO;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Pack = 4)]
[Guid("973AA0D0-A437-4C94-9AC6-BA53929AFEBE")]
public struct NoteTypeProps
{
	public short flgNew;

	public short flgDeleted;

	[MarshalAs(UnmanagedType.BStr)]
	public string sRecordID;

	[MarshalAs(UnmanagedType.BStr)]
	public string NoteTypeID;

	[MarshalAs(UnmanagedType.BStr)]
	public string Description;
}
