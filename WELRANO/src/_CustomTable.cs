namespace WELRANO {
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Collections;
    
    
    /// <summary>
    ///CustomTable</summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [DefaultMemberAttribute("Item")]
    [System.Runtime.InteropServices.GuidAttribute("BF8DEEC2-7F7B-4AFD-80B0-DD12B7C2FCD9")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface _CustomTable : System.Collections.IEnumerable {
        
        /// <summary>
        ///Adds a new CustomTableRecord to the CustomTable object collection.
        ///
        ///The new CustomTableRecord is not saved in the CustomTable until CustomTableRecord.Save() is called.
        ///
        ///You can set new custom fields for the record, before the record is inserted into the database.
        ///
        ///This method is useful in scripting languages.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809356)]
        CustomTableRecord AddRecord();
        
        /// <summary>
        ///Returns the CustomTableRecord object at the index of the argument Index.
        ///
        ///The return value is an CustomTableRecord object.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        CustomTableRecord Item([System.Runtime.InteropServices.InAttribute()] int Index);
        
        /// <summary>
        ///GetEnumerator</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Custo" +
            "mMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        ///Undo</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809357)]
        void Undo();
    }
}
