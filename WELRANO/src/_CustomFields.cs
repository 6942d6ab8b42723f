namespace WELRANO {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///Methods and properties used to access custom fields</summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("BD9F96E4-FC6E-42D3-BD27-3505CA51A568")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface _CustomFields {
        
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
        [System.Runtime.InteropServices.DispIdAttribute(1610809363)]
        object GetCustomField([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FieldName);
        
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
        [System.Runtime.InteropServices.DispIdAttribute(1610809365)]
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
        [System.Runtime.InteropServices.DispIdAttribute(1610809366)]
        TextList GetCustomFieldIDs([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FieldName);
        
        /// <summary>
        ///Gets the names of the set custom fields.
        ///
        ///This method returns a 1-dimensional array that contains the names of all set custom fields.
        ///
        ///This method is useful in scripting languages.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809367)]
        object GetFieldNames();
        
        /// <summary>
        ///Gets the labels of the set custom fields.
        ///
        ///This method returns a 1-dimensional array that contains the labels of all set custom fields. You can obtain the values of the set custom fields by calling GetFieldValues.
        ///
        ///This method is useful in scripting languages.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809368)]
        object GetFieldLabels();
        
        /// <summary>
        ///Gets the values of the set custom fields.
        ///
        ///This method returns a 1-dimensional array that contains the values of all set custom fields. You can obtain the names of the set custom fields by calling GetFieldNames.
        ///
        ///This method is useful in scripting languages.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809369)]
        object GetFieldValues();
    }
}
