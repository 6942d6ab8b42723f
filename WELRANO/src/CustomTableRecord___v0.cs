/*
 * Declares a hidden COM interface for a custom table record. It has status properties (active,
 * deleted, changed, new, valid, broken rules), an XML string that can be read and written, and the
 * same field methods as CustomTableRecordClass. Each property's getter and setter share one
 * DispId.
 */
namespace WELRANO
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// For a ComImport interface, vtable slots follow the order in which members are declared here,
    /// so adding, removing or reordering members sends early-bound calls to the wrong slot.
    /// TypeLibType 0x10 marks the interface hidden.
    /// </summary>
    [Guid("14904FF4-2388-408C-80C0-214BCB79C4EC")]
    [TypeLibType((short)0x10)]
    [ComImport]
    public interface CustomTableRecord___v0
    {
        /// <summary>
        /// Get and set share DispId 1745027080, which makes them one COM property. The property
        /// DispIds count down from here to XML at 1745027074.
        /// </summary>
        [DispId (1745027080)]
        bool Active
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027080)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027080)]
            [param: In]
            set;
        }

        /// <summary>
        /// Only a getter is declared, so this status value and the ones after it cannot be set from
        /// .NET through this interface.
        /// </summary>
        [DispId(1745027079)]
        string BrokenRules
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027079)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1745027078)]
        bool IsDeleted
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027078)]
            get;
        }

        [DispId(1745027077)]
        bool IsChanged
        {
            [DispId(1745027077)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(1745027076)]
        bool IsNew
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027076)]
            get;
        }

        [DispId(1745027075)]
        bool IsValid
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027075)]
            get;
        }

        /// <summary>
        /// XML is the only string property with a setter, and it marshals as a BSTR in both
        /// directions.
        /// </summary>
        [DispId(1745027074)]
        string XML
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027074)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027074)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809359)]
        void Delete();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809360)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetCustomField([In][MarshalAs(UnmanagedType.BStr)] string FieldName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809361)]
        void SetCustomField([In][MarshalAs(UnmanagedType.BStr)] string FieldName, [In][MarshalAs(UnmanagedType.Struct)] object Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809362)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TextList GetCustomFieldIDs([In][MarshalAs(UnmanagedType.BStr)] string FieldName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809363)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetFieldNames();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809364)]
        void Undo();

        /// <summary>
        /// Returned as a VARIANT rather than an int, so callers must convert the boxed value before
        /// using it as a number.
        /// </summary>
        [DispId(1745027093)]
        object FieldCount
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027093)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }

        /// <summary>
        /// Declared last, so its vtable slot comes after FieldCount and it has to stay in this
        /// position.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809376)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetFieldLabels();
    }
}
