/*
 * Binds a COM coclass for custom fields to .NET. No method has a managed body: each call is
 * forwarded through the COM interfaces the class lists. Field names go out as BSTRs and field
 * values travel as VARIANTs.
 */
namespace WELRANO
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// With ComImport and this Guid, new creates the registered COM object. ClassInterfaceType.None
    /// means no class interface is generated, so callers reach members only through the listed
    /// interfaces.
    /// </summary>
    [Guid("39C58253-3FED-41B4-9E39-569ABF47FF4C")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class CustomFieldsClass : _CustomFields, CustomFields
    {
        /// <summary>
        /// The value comes back as a VARIANT, so the managed result is whatever boxed type the COM
        /// side supplies, and callers must cast it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809363)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetCustomField([In][MarshalAs(UnmanagedType.BStr)] string FieldName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809364)]
        public virtual extern void Undo();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809365)]
        public virtual extern void SetCustomField([In][MarshalAs(UnmanagedType.BStr)] string FieldName, [In][MarshalAs(UnmanagedType.Struct)] object Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809366)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TextList GetCustomFieldIDs([In][MarshalAs(UnmanagedType.BStr)] string FieldName);

        /// <summary>
        /// Names, labels and values also come back as VARIANTs, so their shape is set by the COM
        /// server rather than by this declaration.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809367)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetFieldNames();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809368)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetFieldLabels();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809369)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetFieldValues();
    }
}
