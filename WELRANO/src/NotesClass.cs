/*
 * Binds a COM collection class so managed code can look up, count, enumerate and add Note objects
 * and undo changes, with every call forwarded to the COM object. foreach works on it because
 * GetEnumerator turns the COM enumerator into a .NET IEnumerator.
 */
namespace WELRANO {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The GUID is the class ID. ClassInterface None means no class interface is generated, so
    /// members are reached through the implemented interfaces. The ComSourceInterfaces string lists
    /// event interface names, each ending in a null character, with an extra null ending the list.
    /// Unlike OrderClass, this class carries no FCanCreate flag.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("AE998D2E-C8CC-4F66-901A-68EEF96FC29C")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("WELRANO.__Notes\0\0")]
    public class NotesClass : _Notes, Notes, __Notes_Event, System.Collections.IEnumerable {
        
        /// <summary>
        /// Index is marshaled as a VARIANT, so any value that fits one, such as an int or a string,
        /// is passed unchanged. Which kinds the object accepts, and what it does with an unknown
        /// index, is decided by the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809360)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Note Item([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809361)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int Count();

        /// <summary>
        /// Dispatch ID -4 is the standard DISPID_NEWENUM. The custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator. Each item comes out as object and must be cast to Note.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809362)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Undo();
        
        /// <summary>
        /// The new note comes back as an interface pointer, wrapped in a callable wrapper typed as
        /// Note.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809363)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Note Add();
    }
}
