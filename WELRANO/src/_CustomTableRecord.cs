namespace WELRANO {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///Methods and properties used to access custom fields</summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("CBBF3639-52ED-4020-8AB6-59DFF388CD51")]
    public interface _CustomTableRecord {
        
        /// <summary>
        ///Deletes this record.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809359)]
        void Delete();
        
        /// <summary>
        ///Gets the value of the custom field with the specified name.
        ///
        ///The value must exist in the database.
        ///
        ///Depending on the type of the custom field, the value is a string, a double, or a Date.
        ///
        ///This method is useful in scripting languages.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809360)]
        object GetCustomField([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FieldName);
        
        /// <summary>
        ///Sets the value of the custom field with the specified name.
        ///
        ///The value must exist in the database.
        ///
        ///Depending on the type of the custom field, the value is a string, a double, or a Date.
        ///
        ///This method is useful in scripting languages.
        ///
        ///Save must be called after SetCustomField to save the new value to the database!</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809361)]
        void SetCustomField([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FieldName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object Value);
        
        /// <summary>
        ///Gets the index ID(s) of the custom field or type of the custom field with the specified name.
        ///
        ///If you want to retrieve for example the field info of a custom field (type, class, description etc.), use the value '_' as the index ID value.
        ///
        ///In other words, in all cases where you need to retrieve meta information instead of, it's like when passing a _ as the value, prefix the _ with 'Field_'. When you need to retrieve field information for the custom field CustomCust, use the following value: 'Field_'.
        ///
        ///This method is useful in scripting languages.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809362)]
        TextList GetCustomFieldIDs([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FieldName);
        
        /// <summary>
        ///Gets the names of the set custom fields.
        ///
        ///This method returns a 1-dimensional array that contains the names of all set custom fields.
        ///
        ///This method is useful in scripting languages.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809363)]
        object GetFieldNames();
        
        /// <summary>
        ///Undo is used to revert changes to an object after the object has been loaded or saved.
        ///
        ///Undo also loads the object from the database again.
        ///
        ///Use Undo to restore an object to its original state.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809364)]
        void Undo();
        
        /// <summary>
        ///Gets the labels of the set custom fields.
        ///
        ///This method returns a 1-dimensional array that contains the labels of all set custom fields.
        ///
        ///This method is useful in scripting languages.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809376)]
        object GetFieldLabels();
    }
}
