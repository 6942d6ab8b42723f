/*
 * Exposes a COM customer object to .NET code as an imported interface, so every call is routed by
 * the runtime to an object that lives on the COM side rather than to managed code. Callers get an
 * instance from COM and use it through groups of members: record operations such as Load, Save,
 * Delete and Undo, state flags, editable fields, and read-only lists and related objects. Each
 * value crosses the boundary in a COM form: strings as BSTR, money as CURRENCY, flags as
 * VARIANT_BOOL, dates as OLE Automation dates and objects as interface pointers. The order in
 * which the members are declared fixes the vtable slot each call uses, so that order is part of
 * the contract with the COM object.
 */
namespace WELRANO {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The Guid is the interface ID the runtime requests from the COM object through QueryInterface
    /// when code casts a COM object to this interface, so changing it makes that cast fail with
    /// InvalidCastException. ComImport tells the runtime the interface is defined by COM and has no
    /// managed body. With no InterfaceType attribute the runtime treats the interface as dual:
    /// early-bound calls go through vtable slots that follow the IDispatch slots, and the DispIds
    /// serve late-bound callers.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(16)))]
    [System.Runtime.InteropServices.GuidAttribute("7D888691-5ACD-4ED4-B119-1C2A3137C7A3")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface Customer___v4 {
        
        /// <summary>
        /// Connect receives its Administration argument as a raw interface pointer, in one
        /// direction only, so nothing is copied back to the caller, and a null argument is sent as
        /// a null pointer. None of the members is marked PreserveSig, so a failing HRESULT from
        /// this or any later call is raised as an exception, and return values reach the caller
        /// directly instead of as HRESULT out-parameters. Methods and properties here draw their
        /// DispIds from two separate numeric series that do not follow declaration order, so the
        /// vtable slot depends only on position in this file.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809388)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Connect([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Administration Administration);
        
        /// <summary>
        /// A read-only property whose getter returns an interface pointer, which the runtime wraps
        /// in a runtime-callable wrapper; a null pointer comes back as null. The property and its
        /// getter carry the same DispId, and that must stay so for late-bound access to find the
        /// getter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027100)]
        Administration Administration {
            // The underlying COM object stays alive while the wrapper holds it, until the wrapper
            // is finalized or released with Marshal.ReleaseComObject.
            [System.Runtime.InteropServices.DispIdAttribute(1745027100)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Clear, Load, Save, Delete and Undo take these consecutive vtable slots in this order;
        /// swapping two declarations would make a call run the other member's code on the COM side
        /// without any error from the runtime.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809389)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Clear();
        
        /// <summary>
        /// The identifier is copied into a newly allocated BSTR for the call and freed afterwards;
        /// a null string is sent as a null BSTR rather than as an empty one. This parameter is
        /// separate from the settable CustomerID property further down, and this declaration does
        /// not say whether Load changes that property.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809390)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Load([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string CustomerID);
        
        /// <summary>
        /// Save returns nothing to the caller; SaveAndReturnKey further down has the same lack of
        /// parameters but hands back a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809391)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Save();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809392)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Delete();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809393)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Undo();
        
        /// <summary>
        /// Read-only string; the returned BSTR is copied into a managed string and then freed by
        /// the marshaler, and a null BSTR comes back as null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027099)]
        string Database {
            [System.Runtime.InteropServices.DispIdAttribute(1745027099)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// A bool with no MarshalAs attribute is marshaled as VARIANT_BOOL in COM interfaces: zero
        /// arrives as false and any other value as true. The same holds for every bool member
        /// below.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027098)]
        bool IsNew {
            [System.Runtime.InteropServices.DispIdAttribute(1745027098)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// IsNew, IsDeleted, IsChanged and IsValid are read-only here; C# will not compile an
        /// assignment to them, so their values can only be changed by the COM object itself.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027097)]
        bool IsDeleted {
            [System.Runtime.InteropServices.DispIdAttribute(1745027097)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027096)]
        bool IsChanged {
            [System.Runtime.InteropServices.DispIdAttribute(1745027096)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027095)]
        bool IsValid {
            [System.Runtime.InteropServices.DispIdAttribute(1745027095)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// BrokenRules returns one string, not a collection, so any split into separate entries
        /// depends on a format that is set on the COM side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027094)]
        string BrokenRules {
            [System.Runtime.InteropServices.DispIdAttribute(1745027094)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// This and the next five properties are read-only and return TextList interface pointers;
        /// each read goes through the marshaler, so a caller that reads several entries can hold
        /// the returned list in a local variable instead of calling the getter again.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027093)]
        TextList PaymentConditionIDs {
            [System.Runtime.InteropServices.DispIdAttribute(1745027093)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027092)]
        TextList DeliveryConditionIDs {
            [System.Runtime.InteropServices.DispIdAttribute(1745027092)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027091)]
        TextList AccountManagerIDs {
            [System.Runtime.InteropServices.DispIdAttribute(1745027091)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// CurrencyIDs sits between the other list properties in the vtable; moving it would shift
        /// every slot after it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027090)]
        TextList CurrencyIDs {
            [System.Runtime.InteropServices.DispIdAttribute(1745027090)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027089)]
        TextList CustomerGroupIDs {
            [System.Runtime.InteropServices.DispIdAttribute(1745027089)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
        TextList PriceListIDs {
            [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Returns the related Organization as an interface pointer wrapped in a runtime-callable
        /// wrapper; null if the COM side returns no object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
        Organization Organization {
            [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The first read-write property. Its getter is declared before its setter, which gives the
        /// getter the lower vtable slot; the same get-then-set order is kept for every read-write
        /// property below and must not be reversed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027086)]
        string CustomerID {
            [System.Runtime.InteropServices.DispIdAttribute(1745027086)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            // The setter receives a value in the In direction only, so the COM object cannot
            // change the caller's string through it.
            [System.Runtime.InteropServices.DispIdAttribute(1745027086)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Description, BankAccount and GiroAccount follow the same BSTR get-then-set pattern; each
        /// assignment allocates a fresh BSTR copy of the string for the duration of the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
        string Description {
            [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// A single account string; the BankAccounts collection near the end of the interface is a
        /// separate member with its own DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
        string BankAccount {
            [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
        string GiroAccount {
            [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// The ID properties from CurrencyID to CustomerGroupID are plain strings; the marshaler
        /// checks neither their content nor whether they appear in the matching TextList, and any
        /// such check is left to the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
        string CurrencyID {
            [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
        string PaymentConditionID {
            [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
        string DeliveryConditionID {
            [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
        string AccountManagerID {
            [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
        string CustomerGroupID {
            [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Currency marshaling turns the decimal into a 64-bit integer scaled by 10,000, so only
        /// four decimal places survive: 1500.25 travels as 15002500. A value whose scaled form does
        /// not fit in 64 bits, roughly beyond 922 trillion in either direction, cannot be
        /// converted, and the call throws OverflowException before reaching the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
        decimal CreditLimit {
            [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
            // The setter uses the same Currency scaling, so a value read back after assignment can
            // differ from the assigned value in digits after the fourth decimal place.
            [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)]
            set;
        }
        
        /// <summary>
        /// Rebate uses the same four-place fixed-point form as CreditLimit: 2.5 is sent as 25000,
        /// and 0.00005 is below the smallest step of 0.0001.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
        decimal Rebate {
            [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
        string PriceListID {
            [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Assigning true sends VARIANT_BOOL -1 and false sends 0.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
        bool DunForPayment {
            [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Enum values are sent as their underlying integers; the marshaler does not check that a
        /// value is one of the named members, so a cast integer with no matching member passes
        /// through as it is.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
        ChargeVatTypes ChargeVatType {
            [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Same enum marshaling as ChargeVatType: the number is passed unchanged and only the COM
        /// object can reject it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
        CreditSqueezeTypes CreditSqueeze {
            [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// This DispId starts a higher range than the properties above it, which has no effect on
        /// the vtable slot; the slot still comes from position alone.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027129)]
        TextList CollectiveInvoiceSystemIDs {
            [System.Runtime.InteropServices.DispIdAttribute(1745027129)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// This property's put takes its value by reference, which a C# property setter cannot
        /// express, so the getter and setter appear as two SpecialName methods that share a DispId.
        /// The caller must pass a variable; after the call the marshaler replaces the variable with
        /// whatever BSTR the COM object left there. Declaring set before get here matches the slot
        /// order, so the two methods must not be swapped.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027128)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        void set_CollectiveInvoiceSystemID([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string p0);
        
        /// <summary>
        /// The getter half of the pair; it returns a BSTR that is copied into a managed string, and
        /// a null BSTR becomes null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027128)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_CollectiveInvoiceSystemID();
        
        /// <summary>
        /// A write-only property: C# will not compile a read of it, and the value is sent as
        /// VARIANT_BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027127)]
        bool IncludeUnpaidInvoices {
            [System.Runtime.InteropServices.DispIdAttribute(1745027127)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Read-only Currency value, converted from the scaled 64-bit form back to decimal with at
        /// most four decimal places, so 12345678 on the COM side reads as 1234.5678.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027126)]
        decimal TotalUnpaidAmount {
            [System.Runtime.InteropServices.DispIdAttribute(1745027126)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
        }
        
        /// <summary>
        /// Returns a CustomerInfoInvoices interface pointer in a runtime-callable wrapper; null if
        /// the COM object returns none.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027125)]
        CustomerInfoInvoices UnpaidInvoices {
            [System.Runtime.InteropServices.DispIdAttribute(1745027125)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The whole XML text is copied in one BSTR on every get and every set, so a large document
        /// costs a full copy in each direction; a null string is sent as a null BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027124)]
        string XML {
            [System.Runtime.InteropServices.DispIdAttribute(1745027124)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027124)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Returns the CustomFields object as an interface pointer; like the other object getters,
        /// it can be null if the COM object returns none.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027130)]
        CustomFields CustomFields {
            [System.Runtime.InteropServices.DispIdAttribute(1745027130)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// A read-write VARIANT_BOOL flag in the usual get-then-set slot order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027131)]
        bool CombineInvoicesForTelebanking {
            [System.Runtime.InteropServices.DispIdAttribute(1745027131)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027131)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// A write-only by-value put with its own DispId, separate from the
        /// set_CollectiveInvoiceSystemID method above; it lets a caller pass a literal or
        /// expression where the by-reference method needs a variable. Whether both write the same
        /// value is decided by the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027132)]
        string CollectiveInvoiceSystemID_ByVal {
            [System.Runtime.InteropServices.DispIdAttribute(1745027132)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Exists returns VARIANT_BOOL converted to bool; a null key is sent as a null BSTR, and
        /// any failure on the COM side arrives as an exception rather than as false.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809423)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool Exists([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string CustomerKey);
        
        /// <summary>
        /// DateTime is marshaled as an OLE Automation date, a double that counts days with the
        /// fractional part as the time of day, so 0.5 added to a day means noon. The result carries
        /// no time zone, so its Kind is Unspecified.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027156)]
        System.DateTime LastUpdate {
            [System.Runtime.InteropServices.DispIdAttribute(1745027156)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// IsPurchaseOrganization and InvoiceInsteadOfMember are read-only VARIANT_BOOL values,
        /// with zero read as false and any other value as true.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027155)]
        bool IsPurchaseOrganization {
            [System.Runtime.InteropServices.DispIdAttribute(1745027155)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027154)]
        bool InvoiceInsteadOfMember {
            [System.Runtime.InteropServices.DispIdAttribute(1745027154)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// CustomerKeyOfPurchaseOrganization and PurchaseOrganizationMemberID are read-only
        /// strings; either may come back as null when the COM object returns a null BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027153)]
        string CustomerKeyOfPurchaseOrganization {
            [System.Runtime.InteropServices.DispIdAttribute(1745027153)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027152)]
        string PurchaseOrganizationMemberID {
            [System.Runtime.InteropServices.DispIdAttribute(1745027152)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Takes no arguments and returns a BSTR; if the save fails on the COM side, the failing
        /// HRESULT is raised as an exception and no string is returned.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809447)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string SaveAndReturnKey();
        
        /// <summary>
        /// CustomerState is passed as the underlying integer of OrganizationStates in both
        /// directions, with no check against the named members.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027176)]
        OrganizationStates CustomerState {
            [System.Runtime.InteropServices.DispIdAttribute(1745027176)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027176)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// A read-write VARIANT_BOOL flag; assigning true sends -1.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027177)]
        bool ApplyOrderSurcharge {
            [System.Runtime.InteropServices.DispIdAttribute(1745027177)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027177)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Read-only OLE Automation date, converted like LastUpdate and with Kind Unspecified.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027178)]
        System.DateTime DateCreated {
            [System.Runtime.InteropServices.DispIdAttribute(1745027178)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The last vtable slot; a member added after this one does not shift any existing slot,
        /// while a member inserted anywhere above would.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027179)]
        BankAccounts BankAccounts {
            [System.Runtime.InteropServices.DispIdAttribute(1745027179)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }
}
