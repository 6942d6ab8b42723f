/*
 * Declares a COM interface that the runtime binds to an existing unmanaged component, so managed
 * code can call it through a runtime callable wrapper without any managed implementation. The
 * interface is never instantiated here; other code casts a COM object to it and then calls the
 * members. The runtime marshals each call: strings travel as BSTRs, booleans as VARIANT_BOOL, the
 * Genders value as its underlying integer, and list and field-collection members come back as
 * further COM interface pointers. No InterfaceType attribute is given, so the interface is treated
 * as dual. Declaration order therefore fixes the vtable slots for early-bound calls, while the
 * DispId values serve late-bound IDispatch calls, and both must match the component's type
 * library.
 */
namespace WELRANO
{
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The Guid is the interface ID the runtime passes to QueryInterface when a wrapper is cast to
    /// this type; if the object does not answer for that ID, the cast throws InvalidCastException.
    /// ComImport marks the interface as defined by the component rather than by managed code. The
    /// TypeLibType value 16 is TypeLibTypeFlags.FHidden, which only hides the interface in
    /// type-library browsers and has no effect on calls.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("F9BBF9AA-9844-450F-A37F-4CF0C7152C03")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(16)))]
    public interface Person___v2
    {
        /// <summary>
        /// InternalCall with no body means the runtime supplies the call, routing it to the first
        /// vtable slot after the dual-interface base methods. PreserveSig is not set, so a failing
        /// HRESULT from the component surfaces as a thrown exception rather than a return value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809376)]
        void Delete();
        
        /// <summary>
        /// Undo takes the slot directly after Delete. Swapping, inserting or removing any member
        /// above a slot shifts every later call onto the wrong native method, with no compile-time
        /// or load-time error.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809377)]
        void Undo();
        
        /// <summary>
        /// The DispId on the property repeats the one on its accessor. Late-bound callers use only
        /// the number, so changing it on one and not the other, or away from the component's value,
        /// breaks name-based calls while early-bound calls keep working.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027095)]
        bool IsNew
        {
            // Without a MarshalAs attribute, a bool in a COM interface is marshaled as a two-byte
            // VARIANT_BOOL, not a four-byte Win32 BOOL. Adding a different MarshalAs here would
            // misread the value the component writes.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027095)]
            get;
        }
        
        /// <summary>
        /// From IsNew down to Gender, the property DispIds fall by one per member in declaration
        /// order. A new member still needs the exact value the component defines, not simply the
        /// next number in that run.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027094)]
        bool IsDeleted
        {
            // Only a getter is declared, so the flag can be read but not assigned through this
            // interface. Any change to it must come from calling the component's own methods.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027094)]
            get;
        }
        
        /// <summary>
        /// Declaring a setter here would add a vtable slot the component may not have, shifting
        /// every later member by one.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027093)]
        bool IsChanged
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027093)]
            get;
        }
        
        /// <summary>
        /// Read-only like the other status flags above. Each read is a separate call into the
        /// component rather than a cached managed value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027092)]
        bool IsValid
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027092)]
            get;
        }
        
        /// <summary>
        /// Returned as text rather than a collection, so callers receive a single string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027091)]
        string BrokenRules
        {
            // The marshaler copies the returned BSTR into a managed string and frees the native
            // one. A null BSTR arrives as null, not as an empty string, so callers should handle
            // both cases.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027091)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// First of five list getters; each list member has a singular string property later with
        /// the same stem, such as LanguageID.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027090)]
        TextList LanguageIDs
        {
            // UnmanagedType.Interface makes the pointer come back typed as the TextList interface,
            // not as plain IUnknown or IDispatch. The runtime wraps it in a runtime callable
            // wrapper that holds the native reference until the wrapper is released or collected.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027090)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Getter only: the reference cannot be replaced through this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027089)]
        TextList FunctionIDs
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027089)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Marshaled the same way as the other TextList getters. The DispId keeps the descending
        /// run.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
        TextList TitleIDs
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Each of these list getters is a fresh call into the component, so holding the returned
        /// wrapper avoids repeated native round trips.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
        TextList SuffixIDs
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Last of the list getters; its paired singular property, SalutationID, follows Gender's
        /// block further down.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027086)]
        TextList SalutationIDs
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027086)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// First read-write property. Its getter and setter share one DispId and occupy two
        /// adjacent vtable slots, getter first.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
        string PersonID
        {
            // The returned BSTR is copied and freed as for BrokenRules, so the managed string does
            // not depend on native memory after the call.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            // In marks the value as flowing only to the component. The marshaler allocates a BSTR
            // copy of the managed string for the call and frees it afterwards, and a null string
            // is passed as a null BSTR.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Same get-then-set slot pair and BSTR marshaling as PersonID; the value is stored and
        /// checked only by the component.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
        string Name
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Any length or format rule for this string lives in the component; the marshaler passes
        /// whatever text it is given.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
        string FirstName
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Setting this string does not update FirstName or Name on the managed side; any link
        /// between them is the component's concern.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
        string Initials
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// The string is copied to and from BSTR form unchanged, so any formatting rule must be
        /// applied by the caller or the component.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
        string Telephone
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Read-write like the other contact strings; both accessors carry the same DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
        string Fax
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// The underscore is part of the member name as declared. Late-bound callers reach it only
        /// by its DispId, so renaming it does not change the native call, but it breaks managed
        /// callers.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
        string E_Mail
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// A read-write BSTR property, with the setter in the slot after the getter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
        string MobilePhone
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Singular partner of the LanguageIDs list. This interface does not check that the value
        /// set here appears in that list.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
        string LanguageID
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// The same pairing holds here with FunctionIDs, and likewise nothing in this interface
        /// enforces membership.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
        string FunctionID
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Paired with TitleIDs; any validation of the value is left to the component.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
        string TitleID
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Paired with SuffixIDs; the DispId continues the descending run.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
        string SuffixID
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Paired with SalutationIDs, which keeps its own DispId separate from this one.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
        string SalutationID
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Genders has no MarshalAs, so it is passed by value as its underlying integer. The
        /// marshaler does not reject a number that names no member of the enum.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
        Genders Gender
        {
            // Lowest DispId of the descending run; the members after this one use a separate,
            // higher range.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// The DispId jumps up here, but the vtable slot still follows declaration order, not
        /// DispId order, so this property must stay after Gender.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027108)]
        string XML
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027108)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            // The whole text is copied into a BSTR on every set and out of one on every get. The
            // cost grows with the string's length.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027108)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// The property shares its name with its type, which C# allows. Getter only, returned as an
        /// interface pointer wrapped by the runtime.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027109)]
        CustomFields CustomFields
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027109)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Declared before Homepage although its DispId is higher. Do not sort these members by
        /// DispId, because that would swap their vtable slots.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027111)]
        bool Preferred
        {
            // This bool is marshaled as VARIANT_BOOL, like the status flags.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027111)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027111)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// A read-write string with the usual BSTR copy in each direction.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027110)]
        string Homepage
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027110)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027110)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// The method sits after all the properties, so its slot follows Homepage's setter. Its
        /// DispId lies outside the property ranges, near those of Delete and Undo.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809420)]
        void DeleteFromOrganization();
        
        /// <summary>
        /// Last member, so its getter takes the final vtable slot. New members can only be appended
        /// after it, and only if the component's vtable has matching entries.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027112)]
        bool IsDeletedFromOrganization
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027112)]
            get;
        }
    }
}
