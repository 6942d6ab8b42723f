#pragma warning disable CS1591

namespace WELRANO
{
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ThisDispatchObject Class
    /// </summary>
    /// <remarks>
    /// By CODE: Stores journal information in the database. Journals are a collection of journal entries grouped temporarily with the same journal ID.  JournalEntryLine     Journal  +-JournalEntry       +- JournalEntryLine       +- JournalEntryLine       +- JournalEntryLine     +-JournalEntry       +- JournalEntryLine       +- JournalEntryLine       +- JournalEntryLine     +-JournalEntry       +- JournalEntryLine       +- JournalEntryLine       +- JournalEntryLine
    /// By QBE:  N/A
    /// </remarks>
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("ED5A532B-264B-4E58-80DC-10ADA7C235CC")]
    [ComImport()]
    public interface _Journal
    {
        
        /// <summary>
        /// Connect Method
        /// </summary>
        /// <param name="Administration">
        /// [in] Administration** - 
        /// </param>
        /// <remarks>
        /// By CODE: Connects the object to an Administration (db) object. Must be called before
        /// calling Clear, Load, GetObject or Commit. The received Administration object
        /// should in normal cases be the same object as the one that is used from
        /// the application.
        /// By QBE: N/A
        /// </remarks>
        [DispId(0x60030038)]
        void Connect([In] [MarshalAs(UnmanagedType.Interface)] Administration Administration);
        
        /// <summary>
        /// Clear Method
        /// </summary>
        /// <remarks>
        /// By CODE: Removes loaded journalentries.
        /// By QBE: N/A
        /// </remarks>
        [DispId(0x60030039)]
        void Clear();
        
        /// <summary>
        /// Load Method
        /// </summary>
        /// <param name="JournalID">
        /// [in,out] BSTR* - Journal ID
        /// </param>
        /// <remarks>
        /// By CODE: Loads a journal. 
        /// By QBE: N/A
        /// </remarks>
        [DispId(0x6003003A)]
        void Load([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string JournalID);
        
        /// <summary>
        /// Save Method
        /// </summary>
        /// <remarks>
        /// By CODE: Saves the journal to the database.
        /// 
        /// By QBE: N/A
        /// </remarks>
        [DispId(0x6003003B)]
        void Save();
        
        /// <summary>
        /// Delete Method
        /// </summary>
        /// <remarks>
        /// By CODE: Removes the journal from the database.
        /// 
        /// By QBE: N/A
        /// </remarks>
        [DispId(0x6003003C)]
        void Delete();
        
        /// <summary>
        /// Undo Method
        /// </summary>
        /// <remarks>
        /// By CODE: Undo all changes done to the journal, if the most recent operation failed.
        /// 
        /// By QBE: N/A
        /// </remarks>
        [DispId(0x6003003D)]
        void Undo();
        
        /// <summary>
        /// PageNumberDay Property
        /// </summary>
        /// <value>
        /// int
        /// </value>
        /// <remarks>
        /// By CODE: The journals's day page number.
        /// By QBE: N/A
        /// </remarks>
        int PageNumberDay
        {
            // The getter and setter share one DispId because late-bound IDispatch callers tell
            // them apart by the property-get or property-put invoke flag, not by the id. Changing
            // this id on only one accessor would break late-bound reads or writes of
            // PageNumberDay.
            [DispId(0x68030001)]
            get;
            // In a ComImport dual interface the vtable slots follow declaration order, so this
            // setter must stay directly after the getter. Moving or reordering the accessors would
            // send early-bound calls to the wrong slot, for example a write landing on the
            // PageNumberPeriod getter.
            [DispId(0x68030001)]
            [param: In]
            [param: Out]
            set;
        }
        
        /// <summary>
        /// PageNumberPeriod Property
        /// </summary>
        /// <value>
        /// int
        /// </value>
        /// <remarks>
        /// By CODE: The journals's period page number.
        /// By QBE: N/A
        /// </remarks>
        int PageNumberPeriod
        {
            // PageNumberPeriod has the lower DispId (0x68030000) but is declared after
            // PageNumberDay (0x68030001). Only declaration order fixes vtable position, so the
            // DispIds may stay out of order, but neither the ids nor the order may be changed
            // independently.
            [DispId(0x68030000)]
            get;
            // This setter keeps the same DispId as its getter and the get-then-set order used by
            // the other journal property. Early binding depends on that order matching the
            // server's vtable exactly.
            [DispId(0x68030000)]
            [param: In]
            [param: Out]
            set;
        }
        
        /// <summary>
        /// NewFinTrans Method
        /// </summary>
        /// <returns>
        /// [out,retval] FinTrans** - 
        /// </returns>
        [DispId(0x60030068)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FinTrans NewFinTrans();
        
        /// <summary>
        /// Load_ByVal Method
        /// </summary>
        /// <param name="JournalID">
        /// [in] BSTR - Journal ID
        /// </param>
        /// <remarks>
        /// By CODE: Loads a journal .          WELRANOObject_Journal_Load_ByValObsolete. Use Journal.Load instead.
        /// By QBE: N/A
        /// </remarks>
        [DispId(0x60030091)]
        void Load_ByVal([In] [MarshalAs(UnmanagedType.BStr)] string JournalID);
        
        /// <summary>
        /// TransactionIDInUse Method
        /// </summary>
        /// <param name="FindTransactionID">
        /// [in] int - 
        /// </param>
        /// <returns>
        /// [out,retval] VARIANT_BOOL* - True or False
        /// </returns>
        /// <remarks>
        /// By CODE: Check if the specified transactionID exists in database
        /// </remarks>
        [DispId(0x600300B8)]
        bool TransactionIDInUse([In] int FindTransactionID);
        
        /// <summary>
        /// GetHighestTransactionID Method
        /// </summary>
        /// <returns>
        /// [out,retval] int* - N/A
        /// </returns>
        /// <remarks>
        /// By CODE: Get the highest transactionID
        /// </remarks>
        [DispId(0x600300B9)]
        int GetHighestTransactionID();
        
        /// <summary>
        /// NewProductsReceivedTrans Method
        /// </summary>
        /// <returns>
        /// [out,retval] ProductsReceivedTrans** - N/A
        /// </returns>
        [DispId(0x600300DF)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ProductsReceivedTrans NewProductsReceivedTrans();
        
        /// <summary>
        /// NewProjectMaterialsTrans Method
        /// </summary>
        /// <param name="ProjectKey">
        /// [in] BSTR - 
        /// </param>
        /// <returns>
        /// [out,retval] ProjectMaterialsTrans** - 
        /// </returns>
        /// <remarks>
        /// By CODE: 
        ///          	
        ///                           This method creates a new ProjectMaterialsTrans (used for Projectdirectcost) object
        ///                           The ProjectKey of the Project must be supplied. Also, the user must have
        ///                           connected to a Project branch with ConnectToJournalBranch, and all transactions will
        ///                           end up in that branch.
        ///          
        /// </remarks>
        [DispId(0x60030102)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ProjectMaterialsTrans NewProjectMaterialsTrans([In] [MarshalAs(UnmanagedType.BStr)] string ProjectKey);
        
        /// <summary>
        /// Exists Method
        /// </summary>
        /// <param name="JournalID">
        /// [in] BSTR - Journal ID
        /// </param>
        /// <returns>
        /// [out,retval] VARIANT_BOOL* - True or False
        /// </returns>
        /// <remarks>
        /// By CODE: Looks if a Journal already exists in the database.
        /// </remarks>
        [DispId(0x60030103)]
        bool Exists([In] [MarshalAs(UnmanagedType.BStr)] string JournalID);
        
        /// <summary>
        /// NewProjectMutTrans Method
        /// </summary>
        /// <param name="ProjectKey">
        /// [in] BSTR - 
        /// </param>
        /// <returns>
        /// [out,retval] ProjectMutTrans** - 
        /// </returns>
        /// <remarks>
        /// By CODE: 
        ///          	
        ///           This method creates a new ProjectMutTrans (used in ProjectTime and ProjectExpenses)
        ///           object
        ///           The ProjectKey of the Project must be supplied. Also, the user must have
        ///           connected to a Project branch with ConnectToJournalBranch, and all transactions will
        ///           end up in that branch.
        ///          
        /// </remarks>
        [DispId(0x60030126)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ProjectMutTrans NewProjectMutTrans([In] [MarshalAs(UnmanagedType.BStr)] string ProjectKey);
    }
    
    /// <summary>
    /// Collection Object _JournalEntryLines Class
    /// </summary>
    /// <remarks>
    /// By CODE: Collection of JournalLines
    /// By QBE:  N/A
    /// </remarks>
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("1105E39B-1592-46D1-9B3E-7AC0954ED23F")]
    [DefaultMember("Item")]
    [ComImport()]
    public interface _JournalEntryLines : IEnumerable
    {
        
        /// <summary>
        /// Item Method
        /// </summary>
        /// <param name="Index">
        /// [in] int - 
        /// </param>
        /// <returns>
        /// [out,retval] JournalEntryLine** - 
        /// </returns>
        /// <remarks>
        /// By CODE: Returns a journalentryline.
        /// By QBE: N/A
        /// </remarks>
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        JournalEntryLine Item([In] int Index);
        
        /// <summary>
        /// GetEnumerator Method
        /// </summary>
        /// <returns>
        /// [out,retval] IEnumVARIANT** - N/A
        /// </returns>
        /// <remarks>
        /// By CODE: Iterates through collection.
        /// </remarks>
        [TypeLibFunc(((short)(64)))]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cust" +
            "omMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Count Method
        /// </summary>
        /// <returns>
        /// [out,retval] int* - N/A
        /// </returns>
        /// <remarks>
        /// By CODE: Counts number of journalentrie lines in collection.
        /// By QBE:  N/A
        /// </remarks>
        [DispId(0x60030006)]
        int Count();
    }
    
    /// <summary>
    /// Collection Object _JournalSet Class
    /// </summary>
    /// <remarks>
    /// By CODE: A collection of journals
    /// By QBE: N/A
    /// </remarks>
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("47E7372B-3EEA-11D5-8400-00A0C9CA15AD")]
    [ComImport()]
    public interface _JournalSet : IEnumerable
    {
        
        /// <summary>
        /// Connect Method
        /// </summary>
        /// <param name="Admin">
        /// [in] Administration** - 
        /// </param>
        /// <remarks>
        /// By CODE: Connects the object to an Administration (db) object.
        /// By QBE: N/A
        /// </remarks>
        [DispId(0x60030006)]
        void Connect([In] [MarshalAs(UnmanagedType.Interface)] Administration Admin);
        
        /// <summary>
        /// Item Method
        /// </summary>
        /// <param name="Index">
        /// [in] VARIANT - 
        /// </param>
        /// <returns>
        /// [out,retval] Journal** - 
        /// </returns>
        /// <remarks>
        /// By CODE: Returns the Journal object specified by Index.
        /// </remarks>
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Journal Item([In] [MarshalAs(UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// Count Method
        /// </summary>
        /// <returns>
        /// [out,retval] int* - N/A
        /// </returns>
        /// <remarks>
        /// By CODE: Returns the number of journals in the set.
        /// </remarks>
        [DispId(0x60030007)]
        int Count();
        
        /// <summary>
        /// GetEnumerator Method
        /// </summary>
        /// <returns>
        /// [out,retval] IEnumVARIANT** - N/A
        /// </returns>
        /// <remarks>
        /// By CODE: Iterates through the collection.
        /// </remarks>
        [TypeLibFunc(((short)(64)))]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cust" +
            "omMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Clear Method
        /// </summary>
        /// <remarks>
        /// By CODE: Clears the set of all data.
        /// </remarks>
        [DispId(0x60030008)]
        void Clear();
        
        /// <summary>
        /// SelectQBE Method
        /// </summary>
        /// <returns>
        /// [out,retval] int* - N/A
        /// </returns>
        /// <remarks>
        /// By CODE: Executes a QBE query.
        /// </remarks>
        [DispId(0x60030009)]
        int SelectQBE();
        
        /// <summary>
        /// Remove Method
        /// </summary>
        [DispId(0x6003000A)]
        void Remove();
        
        /// <summary>
        /// MoveFirst Method
        /// </summary>
        /// <returns>
        /// [out,retval] Journal** - 
        /// </returns>
        /// <remarks>
        /// By CODE: Returns the first Journal object in the collection.
        /// </remarks>
        [DispId(0x6003000B)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Journal MoveFirst();
        
        /// <summary>
        /// MoveNext Method
        /// </summary>
        /// <returns>
        /// [out,retval] Journal** - 
        /// </returns>
        /// <remarks>
        /// By CODE: Returns the next Journal object in the collection.
        /// </remarks>
        [DispId(0x6003000C)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Journal MoveNext();
        
        /// <summary>
        /// MovePrev Method
        /// </summary>
        /// <returns>
        /// [out,retval] Journal** - 
        /// </returns>
        /// <remarks>
        /// By CODE: Returns the previous Journal object in the collection.
        /// </remarks>
        [DispId(0x6003000D)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Journal MovePrev();
        
        /// <summary>
        /// MoveLast Method
        /// </summary>
        /// <returns>
        /// [out,retval] Journal** - 
        /// </returns>
        /// <remarks>
        /// By CODE: Returns the last Journal object in the collection.
        /// </remarks>
        [DispId(0x6003000E)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Journal MoveLast();
    }
    
    /// <summary>
    /// ThisDispatchObject Class
    /// </summary>
    /// <remarks>
    /// By CODE: See Company
    /// </remarks>
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("47E73725-3EEA-11D5-8400-00A0C9CA15AD")]
    [ComImport()]
    public interface _Language
    {
        
        /// <summary>
        /// Connect Method
        /// </summary>
        /// <param name="Administration">
        /// [in] Administration** - 
        /// </param>
        /// <remarks>
        /// By CODE: See Company
        /// </remarks>
        [DispId(0x60030019)]
        void Connect([In] [MarshalAs(UnmanagedType.Interface)] Administration Administration);
        
        /// <summary>
        /// CanClear Method
        /// </summary>
        /// <returns>
        /// [out,retval] VARIANT_BOOL* - True or False
        /// </returns>
        /// <remarks>
        /// By CODE: See Company
        /// </remarks>
        [DispId(0x6003001A)]
        bool CanClear();
        
        /// <summary>
        /// Clear Method
        /// </summary>
        /// <remarks>
        /// By CODE: See Company
        /// </remarks>
        [DispId(0x6003001B)]
        void Clear();
        
        /// <summary>
        /// Load Method
        /// </summary>
        /// <param name="LanguageID">
        /// [in] BSTR - N/A
        /// </param>
        /// <remarks>
        /// By CODE: See Company
        /// </remarks>
        [DispId(0x6003001C)]
        void Load([In] [MarshalAs(UnmanagedType.BStr)] string LanguageID);
        
        /// <summary>
        /// Save Method
        /// </summary>
        /// <remarks>
        /// By CODE: See Company
        /// </remarks>
        [DispId(0x6003001D)]
        void Save();
        
        /// <summary>
        /// Delete Method
        /// </summary>
        /// <remarks>
        /// By CODE: See Company
        /// </remarks>
        [DispId(0x6003001E)]
        void Delete();
        
        /// <summary>
        /// Undo Method
        /// </summary>
        /// <remarks>
        /// By CODE: See Company
        /// </remarks>
        [DispId(0x6003001F)]
        void Undo();
    }
    
    /// <summary>
    /// ThisDispatchObject Class
    /// </summary>
    /// <remarks>
    /// By CODE: Provides a mechanism to add notes at a certain user defined place.
    ///          The user can specify the type of note and group the notes together with a
    ///          note group ID
    /// </remarks>
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("EDE0DD90-7E37-4EAD-9274-453C5AA16D67")]
    [ComImport()]
    public interface _Note
    {
        
        /// <summary>
        /// Delete Method
        /// </summary>
        /// <remarks>
        /// By CODE: Deletes the object from the database if it has been loaded.
        /// </remarks>
        [DispId(0x6003001C)]
        void Delete();
        
        /// <summary>
        /// Undo Method
        /// </summary>
        /// <remarks>
        /// By CODE: Lose all changes leaving the object with the data that it was loaded
        ///          with or blank if the object is a new object (internally called by LBO's when an add fails.)
        /// </remarks>
        [DispId(0x6003001D)]
        void Undo();
    }
    
    /// <summary>
    /// ThisDispatchObject Class
    /// </summary>
    /// <remarks>
    /// By CODE: This object is an administrative object it is for example used to
    ///          define user defined journal entry types. See also the Note object.
    /// </remarks>
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("2AC58F3F-D93D-444B-9509-CFDB8281133F")]
    [ComImport()]
    public interface _NoteType
    {
        
        /// <summary>
        /// Connect Method
        /// </summary>
        /// <param name="Administration">
        /// [in] Administration** - 
        /// </param>
        /// <remarks>
        /// By CODE: Connects the object to an Administration (db) object.
        /// </remarks>
        [DispId(0x60030016)]
        void Connect([In] [MarshalAs(UnmanagedType.Interface)] Administration Administration);
        
        /// <summary>
        /// CanClear Method
        /// </summary>
        /// <returns>
        /// [out,retval] VARIANT_BOOL* - True or False
        /// </returns>
        /// <remarks>
        /// By CODE: Returns if the clear method can be called 
        ///          For administrative objects all methods are not allowed to be called by all users.
        /// </remarks>
        [DispId(0x60030017)]
        bool CanClear();
        
        /// <summary>
        /// Clear Method
        /// </summary>
        /// <remarks>
        /// By CODE: Clears the object of all data and connection,  The object must
        ///          be connected to an administration object again.
        /// </remarks>
        [DispId(0x60030018)]
        void Clear();
        
        /// <summary>
        /// Load Method
        /// </summary>
        /// <param name="NoteTypeID">
        /// [in] BSTR - The NoteType to load
        /// </param>
        /// <remarks>
        /// By CODE: Loads an Item with all the data from the specified Item. If Item ID does
        ///          not exist the Item is treated as an add.
        /// </remarks>
        [DispId(0x60030019)]
        void Load([In] [MarshalAs(UnmanagedType.BStr)] string NoteTypeID);
        
        /// <summary>
        /// Save Method
        /// </summary>
        /// <remarks>
        /// By CODE: Saves the loaded item. If the Item ID is loaded a add statement will
        ///          be executed and if the Item ID is not loaded an update will be done.
        ///          The Item ID will be added with the specified ID in the load or with a
        ///          automatically generated number. (that can be obtained through the ItemID property)
        ///          If an error occur the update is not done. The error is stored in Err.
        /// </remarks>
        [DispId(0x6003001A)]
        void Save();
        
        /// <summary>
        /// Delete Method
        /// </summary>
        /// <remarks>
        /// By CODE: Deletes the loaded item in the database. If an error occur the update
        ///          is not done. The error is stored in Err.
        /// </remarks>
        [DispId(0x6003001B)]
        void Delete();
        
        /// <summary>
        /// Undo Method
        /// </summary>
        /// <remarks>
        /// By CODE: Undo any changes made to the loaded item and load again.
        /// </remarks>
        [DispId(0x6003001C)]
        void Undo();
    }
    
    /// <summary>
    /// Collection Object _Notes Class
    /// </summary>
    /// <remarks>
    /// By CODE: A collection of notes from the note object from a note type.
    /// </remarks>
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("2A72CE74-9C09-4F7D-BBD7-2128BC4E14B9")]
    [ComImport()]
    public interface _Notes : IEnumerable
    {
        
        /// <summary>
        /// Item Method
        /// </summary>
        /// <param name="Index">
        /// [in] VARIANT - 
        /// </param>
        /// <returns>
        /// [out,retval] Note** - 
        /// </returns>
        /// <remarks>
        /// By CODE: The specified note from the set
        /// </remarks>
        [DispId(0x60030010)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Note Item([In] [MarshalAs(UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// Count Method
        /// </summary>
        /// <returns>
        /// [out,retval] int* - N/A
        /// </returns>
        /// <remarks>
        /// By CODE: The number of notes
        /// </remarks>
        [DispId(0x60030011)]
        int Count();
        
        /// <summary>
        /// GetEnumerator Method
        /// </summary>
        /// <returns>
        /// [out,retval] IEnumVARIANT** - N/A
        /// </returns>
        /// <remarks>
        /// By CODE: Iterate through the collection
        /// </remarks>
        [TypeLibFunc(((short)(64)))]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cust" +
            "omMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Undo Method
        /// </summary>
        /// <remarks>
        /// By CODE: Undo all changes to the loaded notes
        /// </remarks>
        [DispId(0x60030012)]
        void Undo();
        
        /// <summary>
        /// Add Method
        /// </summary>
        /// <returns>
        /// [out,retval] Note** - 
        /// </returns>
        /// <remarks>
        /// By CODE: Add a new note to the list, the object must be saved with to save the
        ///          note to the database
        /// </remarks>
        [DispId(0x60030013)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Note Add();
    }
    
    /// <summary>
    /// ThisDispatchObject Class
    /// </summary>
    /// <remarks>
    /// By CODE: Creation of orders. The Order object has methods to load, save, delete,
    ///          and calculate the order rows.
    /// </remarks>
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("B4920584-44B6-4863-BEF9-C3797ED994FC")]
    [ComImport()]
    public interface _Order
    {
        
        /// <summary>
        /// Connect Method
        /// </summary>
        /// <param name="Administration">
        /// [in] Administration** - 
        /// </param>
        /// <remarks>
        /// By CODE: Connects the object to an Administration (db) object.
        /// By QBE: N/A
        /// </remarks>
        [DispId(0x6003003A)]
        void Connect([In] [MarshalAs(UnmanagedType.Interface)] Administration Administration);
        
        /// <summary>
        /// CanClear Method
        /// </summary>
        /// <returns>
        /// [out,retval] VARIANT_BOOL* - True or False
        /// </returns>
        /// <remarks>
        /// By CODE: Checks to see if there are no unsaved changes to the 
        ///          object that can lose by the Clear() procedure. If no unsaved changes
        ///          have been made the procedure returns -1 else it returns 0 and the
        ///          clear should not be called.
        /// By QBE: N/A
        /// </remarks>
        [DispId(0x6003003B)]
        bool CanClear();
        
        /// <summary>
        /// Clear Method
        /// </summary>
        /// <remarks>
        /// By CODE: Clears the object of all data and connection, The object must be conncected to the administration again.
        /// By QBE: N/A
        /// </remarks>
        [DispId(0x6003003C)]
        void Clear();
        
        /// <summary>
        /// Load Method
        /// </summary>
        /// <param name="OrderID">
        /// [in] BSTR - 
        /// </param>
        /// <remarks>
        /// By CODE: Loads an order with all the data from the database.
        ///          		
        ///           Example:        
        ///           set IO=Admin.NewOrder
        ///           IO.Load("10")
        ///          		
        ///           
        /// By QBE: N/A
        /// </remarks>
        [DispId(0x6003003D)]
        void Load([In] [MarshalAs(UnmanagedType.BStr)] string OrderID);
        
        /// <summary>
        /// Save Method
        /// </summary>
        /// <remarks>
        /// By CODE: Saves the loaded order. If the OrderID is loaded an add statement will
        ///          be executed and if the OrderID is not loaded an update will be done.
        ///          The OrderID will be added with the specified ID in the order object or with a
        ///          automatically generated number.
        ///          Also Orderlines that are added with Order.Add=True will be inserted.
        ///          If an error occur no insert or update is done and an error message is generated.
        /// </remarks>
        [DispId(0x6003003E)]
        void Save();
        
        /// <summary>
        /// Delete Method
        /// </summary>
        /// <remarks>
        /// By CODE: Deletes the object from the database if it has been loaded.
        /// By QBE:  N/A
        /// </remarks>
        [DispId(0x6003003F)]
        void Delete();
        
        /// <summary>
        /// Undo Method
        /// </summary>
        /// <remarks>
        /// By CODE: Lose all changes leaving the object with the data that it was loaded
        ///          with or blank if the object is a new object.
        ///          The Orderlines will also get the values of the . database.
        /// </remarks>
        [DispId(0x60030040)]
        void Undo();
        
        /// <summary>
        /// CollectiveInvoiceSystemID Property
        /// </summary>
        /// <value>
        /// string
        /// </value>
        /// <remarks>
        /// By CODE: The order's collective invoice systemID
        /// </remarks>
        string CollectiveInvoiceSystemID
        {
            // On this interface the setter is declared before the getter, unlike on _Journal. This
            // order follows the vtable layout of _Order. Swapping the two to look consistent would
            // make early-bound code call the getter when it means to set, or the reverse.
            [DispId(0x68030006)]
            [param: In]
            [param: Out]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
            // The returned value is marshalled as a BSTR to match the setter's parameter. Both
            // accessors share DispId 0x68030006 so late-bound callers reach either one through the
            // invoke flag.
            [DispId(0x68030006)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// OrderType Property
        /// </summary>
        /// <value>
        /// OrderTypes
        /// </value>
        /// <remarks>
        /// By CODE: The order's type
        /// By QBE:  N/A
        /// </remarks>
        OrderTypes OrderType
        {
            // The set-before-get order is kept here as on CollectiveInvoiceSystemID. The DispId
            // 0x68030001 matches the getter's, and both must change together if they change at
            // all.
            [DispId(0x68030001)]
            [param: In]
            [param: Out]
            set;
            // The getter must stay in the slot after the setter so early-bound reads of OrderType
            // keep landing on the server's property-get entry.
            [DispId(0x68030001)]
            get;
        }
        
        /// <summary>
        /// SaveAndReturnKey Method
        /// </summary>
        /// <returns>
        /// [out,retval] BSTR* - The orders key
        /// </returns>
        /// <remarks>
        /// By CODE: Works as Save, but returns the order key.
        /// </remarks>
        [DispId(0x60030058)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SaveAndReturnKey();
        
        /// <summary>
        /// CalcOrderSurcharge Method
        /// </summary>
        /// <returns>
        /// [out,retval] VARIANT_BOOL* - True or False
        /// </returns>
        /// <remarks>
        /// By CODE: Calculate surcharge and update the associated order lines.
        /// </remarks>
        [DispId(0x60030078)]
        bool CalcOrderSurcharge();
    }
    
    /// <summary>
    /// ThisDispatchObject Class
    /// </summary>
    /// <remarks>
    /// By CODE: 
    ///  Order line access
    ///  		
    ///           This object is used to create invoice rows, in order to use it
    ///           two functions is necessary: Load and Save.
    ///           Is created from the invoice and does not need any connection to Administration
    /// 
    /// </remarks>
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("F904038B-5036-4B4F-A0C1-516FFF0B8FF2")]
    [ComImport()]
    public interface _OrderLine
    {
        
        /// <summary>
        /// Delete Method
        /// </summary>
        /// <remarks>
        /// By CODE: This function deletes the row from the database. If invoice is created
        ///          the current value and conditions are added to the row to be deleted.
        /// </remarks>
        [DispId(0x60030033)]
        void Delete();
        
        /// <summary>
        /// Undo Method
        /// </summary>
        /// <remarks>
        /// By CODE: This function discards all changes made to the row, if row is already in the database
        ///          the values are loaded directly from the database.
        /// </remarks>
        [DispId(0x60030034)]
        void Undo();
    }
    
    /// <summary>
    /// Collection Object _OrderLines Class
    /// </summary>
    /// <remarks>
    /// By CODE: Invoice lines access
    /// </remarks>
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("47E736ED-3EEA-11D5-8400-00A0C9CA15AD")]
    [DefaultMember("Item")]
    [ComImport()]
    public interface _OrderLines : IEnumerable
    {
        
        /// <summary>
        /// Item Method
        /// </summary>
        /// <param name="Index">
        /// [in] VARIANT - 
        /// </param>
        /// <returns>
        /// [out,retval] OrderLine** - 
        /// </returns>
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        OrderLine Item([In] [MarshalAs(UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// Count Method
        /// </summary>
        /// <returns>
        /// [out,retval] int* - N/A
        /// </returns>
        /// <remarks>
        /// By CODE: Returns the number of order lines in the collection.
        /// </remarks>
        [DispId(0x6003000F)]
        int Count();
        
        /// <summary>
        /// GetEnumerator Method
        /// </summary>
        /// <returns>
        /// [out,retval] IEnumVARIANT** - N/A
        /// </returns>
        /// <remarks>
        /// By CODE: Enables enumeration of collection, can be used in VB6, but not in VBScript
        /// </remarks>
        [TypeLibFunc(((short)(64)))]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cust" +
            "omMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Clear Method
        /// </summary>
        /// <remarks>
        /// By CODE: This function clear loaded data.
        /// </remarks>
        [DispId(0x60030010)]
        void Clear();
        
        /// <summary>
        /// Undo Method
        /// </summary>
        [DispId(0x60030011)]
        void Undo();
        
        /// <summary>
        /// Add Method
        /// </summary>
        /// <returns>
        /// [out,retval] OrderLine** - 
        /// </returns>
        /// <remarks>
        /// By CODE: 
        /// 
        ///          This function adds a blank row to the Order collection.
        /// </remarks>
        [DispId(0x60030012)]
        [return: MarshalAs(UnmanagedType.Interface)]
        OrderLine Add();
    }
    
    /// <summary>
    /// Collection Object _OrderSet Class
    /// </summary>
    /// <remarks>
    /// By CODE: A collection of orders.
    /// </remarks>
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("47E73702-3EEA-11D5-8400-00A0C9CA15AD")]
    [ComImport()]
    public interface _OrderSet
    {
        
        /// <summary>
        /// Connect Method
        /// </summary>
        /// <param name="Admin">
        /// [in] Administration** - 
        /// </param>
        /// <remarks>
        /// By CODE: Connects the object to an Administration (db) object.
        /// By QBE: N/A
        /// </remarks>
        [DispId(0x60030006)]
        void Connect([In] [MarshalAs(UnmanagedType.Interface)] Administration Admin);
        
        /// <summary>
        /// Item Method
        /// </summary>
        /// <param name="Index">
        /// [in] VARIANT - 
        /// </param>
        /// <returns>
        /// [out,retval] Order** - 
        /// </returns>
        /// <remarks>
        /// By CODE: Returns the Order object specified by Index.
        /// By QBE:  N/A
        /// </remarks>
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Order Item([In] [MarshalAs(UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// Count Method
        /// </summary>
        /// <returns>
        /// [out,retval] int* - N/A
        /// </returns>
        /// <remarks>
        /// By CODE: Returns the number of orders in the set.
        /// By QBE:  N/A
        /// </remarks>
        [DispId(0x60030007)]
        int Count();
        
        /// <summary>
        /// Clear Method
        /// </summary>
        /// <remarks>
        /// By CODE: Clears the set of all data.
        /// By QBE:  N/A
        /// </remarks>
        [DispId(0x60030008)]
        void Clear();
        
        /// <summary>
        /// SelectQBE Method
        /// </summary>
        /// <returns>
        /// [out,retval] int* - N/A
        /// </returns>
        /// <remarks>
        /// By CODE: Executes a QBE query.
        /// By QBE:  N/A
        /// </remarks>
        [DispId(0x60030009)]
        int SelectQBE();
        
        /// <summary>
        /// Remove Method
        /// </summary>
        /// <remarks>
        /// By CODE: Removes the current Order object from the set.
        /// </remarks>
        [DispId(0x6003000A)]
        void Remove();
        
        /// <summary>
        /// MoveFirst Method
        /// </summary>
        /// <returns>
        /// [out,retval] Order** - 
        /// </returns>
        /// <remarks>
        /// By CODE: Returns the first Order object in the collection.
        /// </remarks>
        [DispId(0x6003000B)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Order MoveFirst();
        
        /// <summary>
        /// MoveNext Method
        /// </summary>
        /// <returns>
        /// [out,retval] Order** - 
        /// </returns>
        /// <remarks>
        /// By CODE: Returns the next Order object in the collection.
        /// </remarks>
        [DispId(0x6003000C)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Order MoveNext();
        
        /// <summary>
        /// MovePrev Method
        /// </summary>
        /// <returns>
        /// [out,retval] Order** - 
        /// </returns>
        /// <remarks>
        /// By CODE: Returns the previous Order object in the collection.
        /// </remarks>
        [DispId(0x6003000D)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Order MovePrev();
        
        /// <summary>
        /// MoveLast Method
        /// </summary>
        /// <returns>
        /// [out,retval] Order** - 
        /// </returns>
        /// <remarks>
        /// By CODE: Returns the last Order object in the collection.
        /// </remarks>
        [DispId(0x6003000E)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Order MoveLast();
    }
}
