/*
 * Lays out a language record to match a native structure, so its field order, field types and
 * 4-byte packing must not change.
 */
namespace WELRANO;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Pack = 4)]
[Guid("0A69C905-6E39-4A54-A567-7AC497587C8D")]
public struct LanguageProps
{
	public short flgNew;

	public short flgDeleted;

	[MarshalAs(UnmanagedType.BStr)]
	public string sRecordID;

	[MarshalAs(UnmanagedType.BStr)]
	public string LanguageID;

	[MarshalAs(UnmanagedType.BStr)]
	public string Description;
}
