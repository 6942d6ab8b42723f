/*
 * Declares the COM class behind the Note interfaces; no class interface is generated, and Delete
 * and Undo forward through interop to their DispIds.
 */
namespace WELRANO;

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[ComSourceInterfaces("WELRANO.__Note\u0000\0")]
[ClassInterface((short)0)]
[Guid("A38511A3-E656-4BCD-B155-BCDAEDE3586F")]
[ComImport]
public class NoteClass : _Note, Note, __Note_Event
{
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809372)]
	public virtual extern void Delete();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1610809373)]
	public virtual extern void Undo();
}
