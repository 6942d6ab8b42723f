/*
 * Declares the COM class behind the NoteType interfaces: new NoteTypeClass() creates the native
 * object by its Guid, and each extern method forwards through interop to its DispId.
 */
namespace WELRANO;

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// ClassInterface 0 generates no class interface. ComSourceInterfaces names __NoteType as a
/// null-terminated event source list, and TypeLibType 2 marks the class creatable.
/// </summary>
[ComSourceInterfaces("WELRANO.__NoteType\u0000\0")]
[ClassInterface((short)0)]
[Guid("49D5B9E5-D299-4874-8179-E4B6138A59C5")]
[TypeLibType((short)2)]
[ComImport]
public class NoteTypeClass : _NoteType, NoteType, __NoteType_Event
{
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809366)]
	public virtual extern void Connect([In][MarshalAs(UnmanagedType.Interface)] Administration Administration);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809367)]
	public virtual extern bool CanClear();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809368)]
	public virtual extern void Clear();

	/// <summary>
	/// NoteTypeID is passed as an in-only BSTR, so the caller's string is never replaced.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809369)]
	public virtual extern void Load([In][MarshalAs(UnmanagedType.BStr)] string NoteTypeID);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809370)]
	public virtual extern void Save();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809371)]
	public virtual extern void Delete();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809372)]
	public virtual extern void Undo();
}
