/*
 * Declares the COM-backed custom table. It adds records, returns them by int index, lets foreach
 * walk them and exposes the event interface named in ComSourceInterfaces.
 */
namespace WELRANO
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None)]
    [Guid("591FD42A-41D6-4603-84F7-9776FE9629CB")]
    [DefaultMember("Item")]
    [ComImport]
    [ComSourceInterfaces("WELRANO.__CustomTable\x0\x0")]
    public class CustomTableClass : _CustomTable, CustomTable, __CustomTable_Event, IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809356)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CustomTableRecord AddRecord();

        /// <summary>
        /// DispId 0 makes Item the default member, which matches DefaultMember on the class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CustomTableRecord Item([In] int Index);

        /// <summary>
        /// DispId -4 marks the COM new-enum member and flag 64 hides it. The custom marshaler wraps
        /// the returned IEnumVARIANT as an IEnumerator, which is what lets foreach work.
        /// </summary>
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809357)]
        public virtual extern void Undo();
    }
}
