/*
 * Declares a COM-backed helper whose single method takes a custom table name as a BSTR and returns
 * a FloatingCustomTableRecord interface supplied by the COM server.
 */
namespace WELRANO
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None)]
    [Guid("AC5F0942-8212-41CB-9008-67276A5EC8BE")]
    [ComImport]
    public class CustomTableToolsClass : _CustomTableTools, CustomTableTools
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809346)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FloatingCustomTableRecord GetNewRecord([In][MarshalAs(UnmanagedType.BStr)] string CustomTableName);
    }
}
