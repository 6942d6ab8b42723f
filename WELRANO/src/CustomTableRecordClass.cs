/*
 * Declares the COM-backed custom table record. Callers read and write named fields as VARIANTs,
 * list field names, labels and field IDs, and delete or undo the record. Its event interface is
 * listed in ComSourceInterfaces.
 */
namespace WELRANO
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("WELRANO.__CustomTableRecord\x0\x0")]
    [Guid("8D4043DC-935E-4EFC-910F-24C0F00547D6")]
    [ComImport]
    public class CustomTableRecordClass : _CustomTableRecord, CustomTableRecord, __CustomTableRecord_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809359)]
        public virtual extern void Delete();

        /// <summary>
        /// FieldName is sent as a BSTR and the value returns as a VARIANT. The DispIds from Delete
        /// (1610809359) through Undo (1610809364) equal those of the same members in
        /// CustomTableRecord___v0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809360)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetCustomField([In][MarshalAs(UnmanagedType.BStr)] string FieldName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809361)]
        public virtual extern void SetCustomField([In][MarshalAs(UnmanagedType.BStr)] string FieldName, [In][MarshalAs(UnmanagedType.Struct)] object Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809362)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TextList GetCustomFieldIDs([In][MarshalAs(UnmanagedType.BStr)] string FieldName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809363)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetFieldNames();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809364)]
        public virtual extern void Undo();

        /// <summary>
        /// Its DispId breaks the run of 1610809359 to 1610809364 and equals GetFieldLabels in
        /// CustomTableRecord___v0, so renumbering it to follow on would make late-bound calls miss
        /// the member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809376)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetFieldLabels();
    }
}
