namespace WELRANO {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///Methods and properties used to access custom fields</summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("7FB76FE3-C40C-4D5C-8623-462F393D8867")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface _CustomTableTools {
        
        /// <summary>
        ///Gets an empty custom table record.
        ///
        ///In the initial state, you can apply any custom field values.
        ///
        ///Then you can call Save to save the new record in the database.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809346)]
        FloatingCustomTableRecord GetNewRecord([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string CustomTableName);
    }
}
