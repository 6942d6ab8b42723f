/*
 * Declares the COM class behind the Language interfaces: new LanguageClass() creates the native
 * object by its Guid, and each extern method forwards through interop to its DispId.
 */
namespace WELRANO;

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// ClassInterface 0 generates no class interface. ComSourceInterfaces names __Language as a
/// null-terminated event source list, and TypeLibType 2 marks the class creatable.
/// </summary>
[ClassInterface((short)0)]
[ComSourceInterfaces("WELRANO.__Language\u0000\0")]
[TypeLibType((short)2)]
[Guid("47E73726-3EEA-11D5-8400-00A0C9CA15AD")]
[ComImport]
public class LanguageClass : _Language, Language, __Language_Event
{
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809369)]
	public virtual extern void Connect([In][MarshalAs(UnmanagedType.Interface)] Administration Administration);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809370)]
	public virtual extern bool CanClear();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809371)]
	public virtual extern void Clear();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809372)]
	public virtual extern void Load([In][MarshalAs(UnmanagedType.BStr)] string LanguageID);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809373)]
	public virtual extern void Save();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809374)]
	public virtual extern void Delete();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809375)]
	public virtual extern void Undo();
}
