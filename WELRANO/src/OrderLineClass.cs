/*
 * Binds a COM class whose Delete and Undo calls are forwarded to the COM object through the
 * implemented interfaces.
 */
namespace WELRANO {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ClassInterface None means members are reached through _OrderLine and OrderLine. The class
    /// carries no FCanCreate flag.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("47E736E7-3EEA-11D5-8400-00A0C9CA15AD")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("WELRANO.__OrderLine\0\0")]
    public class OrderLineClass : _OrderLine, OrderLine, __OrderLine_Event {
        
        /// <summary>
        /// Delete has no arguments. A failing HRESULT is thrown as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809395)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Delete();
        
        /// <summary>
        /// Undo's dispatch ID follows Delete's by one.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809396)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Undo();
    }
}
