/*
 * Declares the managed view of a COM object so .NET code can work with one record through the
 * runtime's COM interop layer. The members load, save, delete, undo, clear and check the existence
 * of a record by string key, expose state flags and read-only lists, and offer read-write string,
 * flag and enum fields. The interface has no logic of its own: every member is forwarded through a
 * runtime callable wrapper to the unmanaged object. The attributes fix how strings, objects,
 * money, flags and dates are converted on the way in and out. Nothing in this declaration enforces
 * an order of calls.
 */
namespace WELRANO
{
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The Guid is the interface ID the runtime passes to QueryInterface when a COM object is cast
    /// to this interface; if the object does not answer to it, the cast throws
    /// InvalidCastException. With no InterfaceTypeAttribute, the interface is treated as dual.
    /// Early-bound calls therefore use vtable slots that follow IUnknown and IDispatch, in exact
    /// declaration order, with each get and set accessor taking its own slot. Reordering, inserting
    /// or removing members shifts those slots and sends calls to the wrong unmanaged entry. FHidden
    /// only hides the type in type-library browsers and has no effect on calls.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("348E701B-0558-4AAE-B56A-D9AC754EA57A")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public interface Supplier___v6
    {
        
        /// <summary>
        /// The Administration argument crosses as a COM interface pointer. If the caller passes an
        /// object it got from COM, its underlying pointer is handed over. If it is a plain managed
        /// object, the runtime wraps it in a COM-callable wrapper first. Because the method returns
        /// void and PreserveSig is not set, a failing HRESULT from the unmanaged side is rethrown
        /// by the runtime as a managed exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809391)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Connect([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] WELRANO.Administration Administration);
        
        /// <summary>
        /// Read-only through this interface: only a getter is declared, so there is no slot for
        /// assigning it here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027103)]
        WELRANO.Administration Administration
        {
            // The returned interface pointer is wrapped in a runtime callable wrapper, and a null
            // pointer comes back as null. Within one runtime, the same COM identity maps to the
            // same wrapper object, so reference equality between two reads reflects the unmanaged
            // object's identity.
            [System.Runtime.InteropServices.DispIdAttribute(1745027103)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Takes no arguments and returns nothing. Its effect can only be observed through the
        /// other members, such as the state flags below. An unmanaged failure surfaces as an
        /// exception rather than a return code.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809392)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Clear();
        
        /// <summary>
        /// The in-only string is copied into a newly allocated BSTR for the duration of the call
        /// and freed by the marshaler afterwards. A null string is passed as a null BSTR, which the
        /// unmanaged side may treat differently from an empty one.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809393)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Load([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string SupplierID);
        
        /// <summary>
        /// Returns no key. SaveAndReturnKey, declared later, is the variant that hands back a BSTR,
        /// so code that needs the stored key should call that one instead.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809394)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Save();
        
        /// <summary>
        /// Same calling shape as Save: no data in or out, errors only as exceptions converted from
        /// HRESULTs.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809395)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Delete();
        
        /// <summary>
        /// No parameters and no return value. Whether it reverses Save, Delete or field edits is
        /// decided entirely by the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809396)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Undo();
        
        /// <summary>
        /// Get-only BSTR; the marshaler frees the unmanaged string after copying it into a managed
        /// string, so the caller owns nothing to release.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027102)]
        string Database
        {
            [System.Runtime.InteropServices.DispIdAttribute(1745027102)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Without MarshalAs, a bool on a COM interface method crosses as VARIANT_BOOL, where true
        /// is -1 and false is 0, and the marshaler maps it back to a managed bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027101)]
        bool IsNew
        {
            [System.Runtime.InteropServices.DispIdAttribute(1745027101)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-only flag with the same VARIANT_BOOL conversion as IsNew. Its value can only change
        /// through calls on the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027100)]
        bool IsDeleted
        {
            [System.Runtime.InteropServices.DispIdAttribute(1745027100)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-only flag. No setter is declared, so managed code cannot mark the record clean or
        /// dirty through this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027099)]
        bool IsChanged
        {
            [System.Runtime.InteropServices.DispIdAttribute(1745027099)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-only VARIANT_BOOL flag that sits beside BrokenRules. The interface only reads both
        /// values and does not define how they relate.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027098)]
        bool IsValid
        {
            [System.Runtime.InteropServices.DispIdAttribute(1745027098)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Returned as a single BSTR rather than a collection, so any splitting into separate
        /// entries depends on a format this interface does not define.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027097)]
        string BrokenRules
        {
            [System.Runtime.InteropServices.DispIdAttribute(1745027097)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Like every TextList getter here, it returns an interface pointer wrapped in a runtime
        /// callable wrapper and has no setter. Each read crosses the interop boundary again rather
        /// than reading a managed cache.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027096)]
        WELRANO.TextList PaymentConditionIDs
        {
            [System.Runtime.InteropServices.DispIdAttribute(1745027096)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027095)]
        WELRANO.TextList DeliveryConditionIDs
        {
            [System.Runtime.InteropServices.DispIdAttribute(1745027095)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027094)]
        WELRANO.TextList CurrencyIDs
        {
            [System.Runtime.InteropServices.DispIdAttribute(1745027094)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027093)]
        WELRANO.TextList SupplierGroupIDs
        {
            [System.Runtime.InteropServices.DispIdAttribute(1745027093)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027092)]
        WELRANO.TextList AccountIDs
        {
            [System.Runtime.InteropServices.DispIdAttribute(1745027092)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027091)]
        WELRANO.TextList VatScenarioIDs
        {
            [System.Runtime.InteropServices.DispIdAttribute(1745027091)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Getter and setter share one DispId; late-bound callers tell them apart by the
        /// property-get or property-put invoke flag, not by a different ID.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027090)]
        WELRANO.Organization Organization
        {
            [System.Runtime.InteropServices.DispIdAttribute(1745027090)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            
            // Assigning passes the object as an interface pointer. A managed object that is not
            // already a COM object is exposed through a COM-callable wrapper, and null crosses as
            // a null pointer.
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027090)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Read-write BSTR that has its own DispId, separate from the SupplierID parameter of Load.
        /// Setting it and calling Load are distinct calls on the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027089)]
        string SupplierID
        {
            [System.Runtime.InteropServices.DispIdAttribute(1745027089)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;

            // In-only BSTR setter: the marshaler builds the BSTR, hands it over, and frees its
            // copy when the call returns.
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027089)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
        string Description
        {
            [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;

            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
        string BankAccount
        {
            [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;

            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027086)]
        string GiroAccount
        {
            [System.Runtime.InteropServices.DispIdAttribute(1745027086)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;

            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027086)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Single-value string field; the related list property CurrencyIDs is read-only. Any check
        /// that the value appears in that list is not expressed in this declaration.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
        string CurrencyID
        {
            [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;

            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
        string PaymentConditionID
        {
            [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;

            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
        string DeliveryConditionID
        {
            [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;

            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
        string VatScenarioID
        {
            [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;

            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Read-write BSTR, marshaled both ways exactly like the other string fields: a copy on
        /// each get, a temporary BSTR on each set.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
        string CustomerIDSupplier
        {
            [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;

            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
        string BankName
        {
            [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;

            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
        string BankStreet
        {
            [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;

            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
        string BankCity
        {
            [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;

            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
        string BankCountryID
        {
            [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;

            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// This read-only list is declared between two read-write string fields, so its getter
        /// occupies a vtable slot in the middle of that run. Any edit to member order here must
        /// keep that position.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
        WELRANO.TextList BankCountryIDs
        {
            [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
        string SwiftAddress
        {
            [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;

            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
        string GiroAccountBank
        {
            [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;

            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
        string AccountID
        {
            [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;

            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
        string SupplierGroupID
        {
            [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;

            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Marshaled as CY, a 64-bit integer scaled by 10,000, so the decimal carries at most four
        /// fractional digits. For example, a CY integer of 123450000 arrives as 12345.0000.
        /// Read-only, with no setter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027129)]
        decimal TotalUnpaidAmount
        {
            [System.Runtime.InteropServices.DispIdAttribute(1745027129)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Returns a collection interface pointer wrapped in a runtime callable wrapper. Whether
        /// its contents depend on IncludeUnpaidInvoices is up to the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027128)]
        WELRANO.SupplierInfoInvoices UnpaidInvoices
        {
            [System.Runtime.InteropServices.DispIdAttribute(1745027128)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-write BSTR. Reading and writing both copy the whole string across the boundary, so
        /// large values cost an allocation and copy per access.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027127)]
        string XML
        {
            [System.Runtime.InteropServices.DispIdAttribute(1745027127)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;

            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027127)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Get-only interface pointer. Changes made through the returned object go straight to the
        /// unmanaged side, since the wrapper holds no managed copy.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027130)]
        WELRANO.CustomFields CustomFields
        {
            [System.Runtime.InteropServices.DispIdAttribute(1745027130)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-write flag marshaled as VARIANT_BOOL in both directions. Getter and setter share
        /// one DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027131)]
        bool CombineInvoicesForTelebanking
        {
            [System.Runtime.InteropServices.DispIdAttribute(1745027131)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // Setter declared with only InAttribute and no MarshalAs, so it relies on the default
            // VARIANT_BOOL conversion that the getter also uses.
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.InteropServices.DispIdAttribute(1745027131)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Takes the key as an in-only BSTR and returns a VARIANT_BOOL converted to a managed bool.
        /// A failing HRESULT throws instead of returning false.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809421)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool Exists([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string SupplierKey);
        
        /// <summary>
        /// Write-only: no getter is declared, so managed code cannot read the current setting back
        /// through this interface and must track it itself.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027150)]
        bool IncludeUnpaidInvoices
        {
            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.InteropServices.DispIdAttribute(1745027150)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Crosses as an OLE Automation DATE, a double counting days with the time as a fraction,
        /// which the marshaler converts to DateTime. No time zone travels with it. Read-only.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027152)]
        System.DateTime DateCreated
        {
            [System.Runtime.InteropServices.DispIdAttribute(1745027152)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Same DATE conversion as DateCreated. No setter is declared, so the value can only be
        /// changed by the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027151)]
        System.DateTime LastUpdate
        {
            [System.Runtime.InteropServices.DispIdAttribute(1745027151)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Return value is a BSTR converted to a managed string, and a null BSTR comes back as
        /// null. Unlike Save, it gives the caller the key in the same call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809442)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string SaveAndReturnKey();
        
        /// <summary>
        /// Enum values cross as their underlying integer. C# does not range-check enums, so a
        /// number not named in OrganizationStates still arrives unchanged and should be handled by
        /// callers.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027171)]
        WELRANO.OrganizationStates SupplierState
        {
            [System.Runtime.InteropServices.DispIdAttribute(1745027171)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;

            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.InteropServices.DispIdAttribute(1745027171)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Name used as it stands. A get-only interface pointer, wrapped like the other
        /// object-valued getters.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027172)]
        WELRANO.Fiche28150 Fiche28150
        {
            [System.Runtime.InteropServices.DispIdAttribute(1745027172)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-only collection interface, separate from the single-value BankAccount string field.
        /// The two are independent members of this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027173)]
        WELRANO.BankAccounts BankAccounts
        {
            [System.Runtime.InteropServices.DispIdAttribute(1745027173)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Last declared member, so it holds the final vtable slots. New members appended after it
        /// keep every earlier slot unchanged, but only if the unmanaged interface grows the same
        /// way.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027174)]
        bool IsSubContractor
        {
            [System.Runtime.InteropServices.DispIdAttribute(1745027174)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;

            [param: System.Runtime.InteropServices.InAttribute()]
            [System.Runtime.InteropServices.DispIdAttribute(1745027174)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
    }
}
