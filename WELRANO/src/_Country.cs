namespace WELRANO {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///The _Country interface exposes theCountrymethods and properties:Connect, CanClear, Clear, Load, Save, Delete, Undo, Load_ByVal and Exists.</summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("E9005128-5811-47E8-8368-9716292D4CD5")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface _Country {
        
        /// <summary>
        ///Connects to an active AlriDor administration</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809367)]
        void Connect([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Administration Administration);
        
        /// <summary>
        ///The CanClear methods is used like this after creating a new aCountryCountry_i:
        ///If  Country_i.CanClear() Then
        ///    Country_i.Clear
        ///End If</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809368)]
        bool CanClear();
        
        /// <summary>
        ///Clear is the method used to refresh the record with the database and indicate you are going to use the Save method.This method will make sure the record will be saved into a new record when you use the Save method.Clear wil also nullify or set default any properties it can and shouldn't be used to alter any property values after using Clear but before Save, use the CanClear to establish the viability of the use of Clear.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809369)]
        void Clear();
        
        /// <summary>
        ///Retrieves Country with the given CountryID. </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809370)]
        void Load([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string CountryID);
        
        /// <summary>
        ///Save saves record to the database.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809371)]
        void Save();
        
        /// <summary>
        ///Delete is the method used to  delete a record that must have been set by property values or loaded from the database via method arguments or the Load method. </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809372)]
        void Delete();
        
        /// <summary>
        ///Undo is used to reverse changes done to the record with putting entire record or specific propery values or arguments to other settings or giving a method a different reference using method arguments. This method moves the recordpointer to initial state as if Load_ByVal  was just done using  the &quot;reference&quot; property/argument value. </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809373)]
        void Undo();
        
        /// <summary>
        ///Loads a CountryCountry_i from the database. You use this method when you are only after one CountryCountry_i and you do not know the table (and its key or ID) but you do have a value for a index field (parameter). the CountryID represents the code of the Country. Can be combined with the Exists() method passed to -if true-.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809387)]
        void Load_ByVal([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string CountryID);
        
        /// <summary>
        ///returns if a country exists for a given CountryID</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809402)]
        bool Exists([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string CountryID);
    }
}
