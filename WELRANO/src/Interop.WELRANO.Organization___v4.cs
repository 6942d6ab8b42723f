/*
 * Declares the managed view of a COM organization object so that .NET code can call it through a
 * runtime callable wrapper. The interface holds no logic: it only describes the slot layout,
 * dispatch ids and marshaling for each member, and every behavior comes from the COM object behind
 * it. The members fall into a few groups: a Connect call that takes an Administration, record
 * operations (Clear, Load, Save, SaveAndReturnKey, Delete, Undo, Exists), read-only status flags,
 * child collection getters, and a long run of settable string and date fields. Strings cross as
 * BSTRs, object references as interface pointers, and each member carries a dispatch id so that
 * early-bound and late-bound callers reach the same entry.
 */
namespace WELRANO
{
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport means the runtime never generates an implementation, and the Guid must equal the
    /// COM interface's IID, or the QueryInterface behind a cast fails with InvalidCastException.
    /// With no InterfaceType attribute, the interface counts as dual, so its vtable slots follow
    /// declaration order. Inserting, removing or reordering members shifts every later slot and
    /// sends early-bound calls to the wrong COM method, even when every DispId still matches.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(16)))]
    [System.Runtime.InteropServices.GuidAttribute("6B857AB7-0274-4545-A2F6-9F5FB0254C17")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface Organization___v4
    {
        
        /// <summary>
        /// The Administration argument crosses as an input-only COM interface pointer, so the COM
        /// side gets a reference and nothing is written back to the caller's variable. Because
        /// PreserveSig is not set, a failure HRESULT returned here, or by any other member, is
        /// thrown as a managed exception and not returned as a value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809390)]
        void Connect([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Administration Administration);
        
        /// <summary>
        /// The getter repeats the property's dispatch id. This lets a late-bound property-get
        /// request and the early-bound getter slot resolve to the same member. The returned
        /// interface pointer is wrapped in a runtime callable wrapper, and a null pointer comes
        /// back as null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027103)]
        Administration Administration {
            [System.Runtime.InteropServices.DispIdAttribute(1745027103)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Clear, Save, Delete and Undo take no arguments and return nothing through this
        /// signature, so the only feedback from them is an exception on a failure HRESULT or a
        /// change seen later through the status flags.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809391)]
        void Clear();
        
        /// <summary>
        /// The key crosses as a 32-bit int. The OrganizationID property and Exists use strings for
        /// the same name, so a caller holding the string form must convert it before calling Load.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809392)]
        void Load([System.Runtime.InteropServices.InAttribute()] int OrganizationID);
        
        /// <summary>
        /// Save returns nothing. SaveAndReturnKey, further down, is the member whose signature
        /// hands back a string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809393)]
        void Save();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809394)]
        void Delete();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809395)]
        void Undo();
        
        /// <summary>
        /// Database has only a getter, so no setter slot exists for it. The returned BSTR is copied
        /// into a managed string and then freed by the marshaler.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027102)]
        string Database {
            [System.Runtime.InteropServices.DispIdAttribute(1745027102)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// A bool with no MarshalAs in a COM interface marshals as VARIANT_BOOL. IsNew, IsDeleted,
        /// IsChanged and IsValid are all get-only here, so callers can read these flags but not set
        /// them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027101)]
        bool IsNew {
            [System.Runtime.InteropServices.DispIdAttribute(1745027101)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027100)]
        bool IsDeleted {
            [System.Runtime.InteropServices.DispIdAttribute(1745027100)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027099)]
        bool IsChanged {
            [System.Runtime.InteropServices.DispIdAttribute(1745027099)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027098)]
        bool IsValid {
            [System.Runtime.InteropServices.DispIdAttribute(1745027098)]
            get;
        }
        
        /// <summary>
        /// BrokenRules comes back as a single BSTR, not a collection. Any splitting of its content
        /// is left to the caller.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027097)]
        string BrokenRules {
            [System.Runtime.InteropServices.DispIdAttribute(1745027097)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Addresses and Persons return interface pointers wrapped in RCWs. Each wrapper keeps a
        /// COM reference until it is released or collected, so code that reads these getters
        /// repeatedly in a loop may hold many references at once.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027096)]
        Addresses Addresses {
            [System.Runtime.InteropServices.DispIdAttribute(1745027096)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027095)]
        Persons Persons {
            [System.Runtime.InteropServices.DispIdAttribute(1745027095)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// CustomerID and SupplierID have getters only, unlike OrganizationID below, so managed
        /// callers cannot assign them through this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027094)]
        string CustomerID {
            [System.Runtime.InteropServices.DispIdAttribute(1745027094)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027093)]
        string SupplierID {
            [System.Runtime.InteropServices.DispIdAttribute(1745027093)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// LanguageIDs and CountryIDs return TextList interface pointers. The singular LanguageID
        /// and CountryID further down are plain settable strings with their own dispatch ids.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027092)]
        TextList LanguageIDs {
            [System.Runtime.InteropServices.DispIdAttribute(1745027092)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027091)]
        TextList CountryIDs {
            [System.Runtime.InteropServices.DispIdAttribute(1745027091)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// From here through VATNumber, each settable string property gives its getter and setter
        /// the same dispatch id, and IDispatch tells them apart by the invoke flags. In the vtable
        /// they still take two consecutive slots, getter first. The setter's value crosses as an
        /// input BSTR, and a null managed string becomes a null BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027090)]
        string OrganizationID {
            [System.Runtime.InteropServices.DispIdAttribute(1745027090)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            // The setter is marked In only, so any change the COM side makes to the incoming BSTR
            // is not copied back.
            [System.Runtime.InteropServices.DispIdAttribute(1745027090)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027089)]
        string ShortName {
            [System.Runtime.InteropServices.DispIdAttribute(1745027089)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027089)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
        string Homepage {
            [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
        string LanguageID {
            [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027086)]
        string CountryID {
            [System.Runtime.InteropServices.DispIdAttribute(1745027086)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027086)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Name follows the same get/set BSTR pattern as its neighbours. Its position between
        /// CountryID and Street1 fixes its vtable slots, so it must stay where it is.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
        string Name {
            [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
        string Street1 {
            [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
        string Street2 {
            [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
        string Zipcode {
            [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
        string City {
            [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
        string Telephone {
            [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
        string Fax {
            [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// E_Mail is used under that exact name, and late-bound callers reach it by its dispatch
        /// id, not by the managed name.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
        string E_Mail {
            [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
        string MobilePhone {
            [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
        string CocRegistration {
            [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
        string CocCity {
            [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// A DateTime with no MarshalAs marshals as a COM DATE, which is a double counting days
        /// with the fraction as time of day. CocDate and VATVerificationDate can be both read and
        /// set, and no BSTR conversion applies to them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
        System.DateTime CocDate {
            [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
        string VATNumber {
            [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// This setter is also In only, so the date value crosses as a plain input.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
        System.DateTime VATVerificationDate {
            [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// FullAddress is get-only. Its dispatch id breaks the descending sequence of the fields
        /// above, which does not matter for early binding, since declaration order alone fixes the
        /// vtable slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027126)]
        string FullAddress {
            [System.Runtime.InteropServices.DispIdAttribute(1745027126)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// IndexerName exposes this indexer as the parameterized property FullDeliveryAddress, so
        /// C# callers write org[i] while other languages see that name. The short Index is 16-bit,
        /// so only values from -32768 to 32767 fit. It is marked Optional with a default of 0,
        /// which means a caller that omits it passes the same value as org[0].
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("FullDeliveryAddress")]
        [System.Runtime.InteropServices.DispIdAttribute(1745027125)]
        string this[[System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(((short)(0)))] short Index] {
            // Only a getter exists, so the indexer is read-only. Its In and Out marks apply to the
            // index parameter, not to the returned BSTR.
            [System.Runtime.InteropServices.DispIdAttribute(1745027125)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// XML is a settable BSTR like the other string fields. Whatever the COM side does with an
        /// assigned value happens inside that object, not in this declaration.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027124)]
        string XML {
            [System.Runtime.InteropServices.DispIdAttribute(1745027124)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027124)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Notes, CustomTables and CustomFields each return an interface pointer wrapped in an RCW.
        /// Their dispatch ids are not in declaration order, which is harmless for late binding but
        /// means the ids cannot be used to infer slot positions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027129)]
        Notes Notes {
            [System.Runtime.InteropServices.DispIdAttribute(1745027129)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027128)]
        CustomTables CustomTables {
            [System.Runtime.InteropServices.DispIdAttribute(1745027128)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027127)]
        CustomFields CustomFields {
            [System.Runtime.InteropServices.DispIdAttribute(1745027127)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// DateCreated and LastUpdate are get-only DATE values, so managed code can read these
        /// timestamps but cannot assign them through this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027131)]
        System.DateTime DateCreated {
            [System.Runtime.InteropServices.DispIdAttribute(1745027131)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027130)]
        System.DateTime LastUpdate {
            [System.Runtime.InteropServices.DispIdAttribute(1745027130)]
            get;
        }
        
        /// <summary>
        /// All three arguments cross as input BSTRs. FolderName has a compile-time default, so C#
        /// callers may pass just the first two. That default is baked into each call site when it
        /// is compiled, and changing it here does not update callers that are already compiled.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809428)]
        void AddDocumentLink([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string DocumentName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string DocumentPath, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FolderName = "");
        
        /// <summary>
        /// The MarshalAs on the return applies to the COM retval. The signature hands the caller a
        /// managed string copied from the returned BSTR, whereas Save returns nothing.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809458)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string SaveAndReturnKey();
        
        /// <summary>
        /// BusinessID is declared after SaveAndReturnKey, so its getter and setter slots come after
        /// that method's slot. Moving it up beside the other string fields would shift those slots.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027187)]
        string BusinessID {
            [System.Runtime.InteropServices.DispIdAttribute(1745027187)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027187)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Exists takes the key as an input BSTR, matching the string OrganizationID property but
        /// not Load's int parameter, and returns a VARIANT_BOOL mapped to a managed bool. As the
        /// last member, it can be followed by new members without moving any existing slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809492)]
        bool Exists([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string OrganizationID);
    }
}
