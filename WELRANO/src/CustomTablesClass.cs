/*
 * Declares the COM-backed collection of custom tables. Item returns a CustomTable, Count reports
 * the size, GetEnumerator supports foreach and Undo is forwarded to the COM object.
 */
namespace WELRANO
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None)]
    [DefaultMember("Item")]
    [ComSourceInterfaces("WELRANO.__CustomTables\x0\x0")]
    [Guid("3FBFE021-82FD-4150-AEAE-99E549A1D4C8")]
    [ComImport]
    public class CustomTablesClass : _CustomTables, CustomTables, __CustomTables_Event, IEnumerable
    {
        /// <summary>
        /// Unlike CustomTableClass.Item, which takes an int, Index here is a VARIANT, so the COM
        /// server decides which types and values it accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CustomTable Item([In][MarshalAs(UnmanagedType.Struct)] object Index);

        /// <summary>
        /// Count is declared as a method rather than a property, so callers must invoke it with
        /// parentheses.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809359)]
        public virtual extern int Count();

        /// <summary>
        /// Hidden new-enum member (DispId -4); the named custom marshaler adapts its IEnumVARIANT
        /// to IEnumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809360)]
        public virtual extern void Undo();
    }
}
