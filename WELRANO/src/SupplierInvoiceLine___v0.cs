/*
 * Declares a COM interface that managed code uses to read and edit one invoice line held by an
 * unmanaged object. The runtime finds the interface on that object by its GUID. Each call then
 * goes through the runtime's COM interop and not through managed code. Read-only members expose
 * the line's state: database, fiscal year, status flags, rule text, lookup lists and XML.
 * Read-write members carry the line's fields. Strings cross as BSTR, money-like decimals as COM
 * Currency, and lists as interface pointers. The interface itself imposes no order of calls.
 */
namespace WELRANO {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport means no managed class implements this interface; the runtime queries the COM
    /// object for the GUID below when a wrapper is cast to it. Changing that GUID makes the cast
    /// fail with InvalidCastException. No InterfaceType attribute is given, so the runtime treats
    /// this as a dual interface. That makes declaration order the vtable slot order, so members
    /// must not be reordered, inserted or removed even if their DispIds stay the same.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("5DBA9701-857A-11D4-8400-00A0C9CA15AD")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(16)))]
    public interface SupplierInvoiceLine___v0 {
        
        /// <summary>
        /// Read-only; a caller can learn which database the line belongs to but cannot change it
        /// through this interface. The returned BSTR is copied into a managed string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027095)]
        string Database {
            // Each accessor repeats its property's DispId so late-bound callers reach the same
            // member as early-bound ones. InternalCall tells the runtime that there is no managed
            // body, only a COM call.
            [System.Runtime.InteropServices.DispIdAttribute(1745027095)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// A 16-bit value, so anything returned must lie between -32768 and 32767; there is no
        /// setter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027094)]
        short FiscalYear {
            [System.Runtime.InteropServices.DispIdAttribute(1745027094)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// IsNew and the three flags after it have only getters, so their values come from the
        /// unmanaged object and cannot be forced from managed code.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027093)]
        bool IsNew {
            [System.Runtime.InteropServices.DispIdAttribute(1745027093)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027092)]
        bool IsDeleted {
            [System.Runtime.InteropServices.DispIdAttribute(1745027092)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027091)]
        bool IsChanged {
            [System.Runtime.InteropServices.DispIdAttribute(1745027091)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027090)]
        bool IsValid {
            [System.Runtime.InteropServices.DispIdAttribute(1745027090)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Returned as a BSTR, with no structure given in the signature; callers needing individual
        /// rules must parse the text themselves.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027089)]
        string BrokenRules {
            [System.Runtime.InteropServices.DispIdAttribute(1745027089)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Marshalled as an interface pointer and wrapped in a runtime callable wrapper. Each read
        /// is a separate COM call, and the signature does not say whether the same list object
        /// comes back each time, so hold the result in a local rather than re-reading it in a loop.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
        TextList AccountIDs {
            [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
        TextList CurrencyIDs {
            [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027086)]
        TextList CostUnitIDs {
            [System.Runtime.InteropServices.DispIdAttribute(1745027086)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
        TextList CostCentreIDs {
            [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// A DateTime crosses COM as an OLE DATE, a double counting days from 30 December 1899, so
        /// noon on 1 January 1900 travels as 2.5.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
        System.DateTime TransactionDate {
            [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // InAttribute marks the value as passed one way into the object; nothing is copied
            // back into the caller's variable.
            [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Settable string field; a null managed string is passed as a null BSTR, which is
        /// different from an empty one.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
        string AccountID {
            [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The setter parameter is marshalled as a BSTR too, so the getter and setter use the
            // same string format.
            [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
        string Description {
            [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Typed as a free string; the signature does not limit it to any set of values.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
        string DebitOrCredit {
            [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Marshalled as COM Currency, a 64-bit integer scaled by 10,000, which keeps four
        /// fractional digits: 1.5 travels as 15000. The range is about plus or minus 922 trillion.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
        decimal AmountCur {
            [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // A decimal with more than four fractional digits, or one outside the Currency range,
            // cannot be passed unchanged, so round values before assigning them.
            [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)]
            set;
        }
        
        /// <summary>
        /// Settable string with the same BSTR handling as AccountID.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
        string CostUnitID {
            [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
        string CostCentreID {
            [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// A 32-bit integer, so fractional quantities cannot go through this property;
        /// QuantityDecimals below uses a Currency type instead.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
        int Quantity {
            [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Another list returned as an interface pointer, with the same wrapper and per-call
        /// behaviour as AccountIDs.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
        TextList VatCodeIDs {
            [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-write, unlike VatCodeIDx below, which has only a getter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
        string VatCodeID {
            [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Has only a getter, so callers cannot assign it; writes go through the other VAT code
        /// members.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
        string VatCodeIDx {
            [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The enum travels as its underlying integer. A number the unmanaged side returns that is
        /// not a named VatTypes member still arrives as a VatTypes value, so switch statements over
        /// it need a default case.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
        VatTypes VatType {
            [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The setter sends the enum's integer value as given; nothing in the signature checks
            // that it is a defined member.
            [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Read-only string companion to VatType with no setter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
        string VatTypex {
            [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// This DispId and the next one break the descending sequence of the members above, and the
        /// key properties after them use yet another range. Late-bound callers find members by
        /// these ids and early-bound callers by declaration order, so neither may be renumbered or
        /// rearranged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027097)]
        string XML {
            [System.Runtime.InteropServices.DispIdAttribute(1745027097)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The property has the same name as its type, which C# allows; inside the interface, the
        /// name refers to the type when used as a type and to the property when used as a member.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027098)]
        SubAdminEntries SubAdminEntries {
            [System.Runtime.InteropServices.DispIdAttribute(1745027098)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// A separate settable string with its own DispId, apart from AccountID; setting one
        /// through this interface is a separate COM call from setting the other.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027103)]
        string AccountKey {
            [System.Runtime.InteropServices.DispIdAttribute(1745027103)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027103)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Same BSTR handling in both directions as the other key properties.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027102)]
        string CostUnitKey {
            [System.Runtime.InteropServices.DispIdAttribute(1745027102)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027102)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027101)]
        string CostCentreKey {
            [System.Runtime.InteropServices.DispIdAttribute(1745027101)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027101)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Read-write, with the same string marshalling as VatCodeID but a different dispatch id.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027100)]
        string VatCodeKey {
            [System.Runtime.InteropServices.DispIdAttribute(1745027100)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027100)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Marshalled as Currency, like AmountCur, so four fractional digits survive: 2.125 arrives
        /// exactly, but 0.33333 cannot be held at full precision.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027104)]
        decimal QuantityDecimals {
            [System.Runtime.InteropServices.DispIdAttribute(1745027104)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The same rounding limit as the AmountCur setter applies to values assigned here.
            [System.Runtime.InteropServices.DispIdAttribute(1745027104)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)]
            set;
        }
    }
}
