namespace WELRANO {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///The _Currency interface exposes the Currency methods: Connect, CanClear, Clear, Load, Save, Delete and Undo.</summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("47E736F9-3EEA-11D5-8400-00A0C9CA15AD")]
    public interface _Currency {
        
        /// <summary>
        ///Sets the Administration object to the administration you need to talk to.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809376)]
        void Connect([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Administration Administration);
        
        /// <summary>
        ///The CanClear methods is used like this after creating a new aCurrencyCurrency_i:
        ///If  Currency_i.CanClear() Then
        ///    Currency_i.Clear
        ///End If</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809377)]
        bool CanClear();
        
        /// <summary>
        ///Clear is the method used to refresh the record with the database and indicate you are going to use the Save method.This method will make sure the record will be saved into a new record when you use the Save method.Clear wil also nullify or set default any properties it can and shouldn't be used to alter any property values after using Clear but before Save, use the CanClear to establish the viability of the use of Clear.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809378)]
        void Clear();
        
        /// <summary>
        ///Loads a Currency_i from the database. You use this method when you are only after one Currency_i and you do not know the table (and its key or ID) but you do have a value for a index field (parameter). In this case the index field of a Currency is CurrencyID.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809379)]
        void Load([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string CurrencyID);
        
        /// <summary>
        ///Save saves record to the database.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809380)]
        void Save();
        
        /// <summary>
        ///Delete is the method used to  delete a record that must have been set by property values or loaded from the database via method arguments or the Load method. </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809381)]
        void Delete();
        
        /// <summary>
        ///Undo is used to reverse changes done to the record with putting entire record or specific propery values or arguments to other settings or giving a method a different reference using method arguments. This method moves the recordpointer to initial state as if Load  was just done using  the &quot;reference&quot; property/argument value. </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809382)]
        void Undo();
    }
}
