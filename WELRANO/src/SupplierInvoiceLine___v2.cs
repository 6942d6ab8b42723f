/*
 * Exposes a COM object's properties to .NET as a hidden imported interface, so managed code reads
 * and writes the object's fields through interop calls. The interface itself holds no state: each
 * getter or setter is a call into the COM object, and a value read reflects whatever the object
 * returns at that moment. Strings cross as BSTR, decimals as COM CURRENCY, dates as OLE DATE, and
 * lists and sub-entries come back as further COM interface pointers. Most properties are
 * read-write, but the status flags, the lists and several text values are read-only here.
 */
namespace WELRANO {

    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    /// <summary>
    /// The Guid is the interface ID that the runtime asks the COM object for when a reference is
    /// cast to this type. ComImport means there is no managed implementation. FHidden only hides
    /// the interface from type-library browsers. With no InterfaceType attribute the interface is
    /// treated as dual, so early-bound calls use vtable slots in declaration order. Reordering,
    /// inserting or removing members shifts those slots and sends calls to the wrong property.
    /// </summary>
    [Guid("2F724FE6-2C9E-4E24-9CCE-980ED715CC36")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComImport()]
        public interface SupplierInvoiceLine___v2 {
        
        /// <summary>
        /// This is read-only. The returned BSTR is turned into a managed string by the marshaller,
        /// which also frees the native copy.
        /// </summary>
        [DispId(1745027095)]
        string Database {
            [DispId(1745027095)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// A 16-bit value, so only -32768 to 32767 can be returned.
        /// </summary>
        [DispId(1745027094)]
        short FiscalYear {
            [DispId(1745027094)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// By default in COM interop, bool crosses as VARIANT_BOOL (-1 true, 0 false). This flag
        /// and the three that follow have getters only, so they cannot be set through this
        /// interface.
        /// </summary>
        [DispId(1745027093)]
        bool IsNew {
            [DispId(1745027093)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1745027092)]
        bool IsDeleted {
            [DispId(1745027092)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1745027091)]
        bool IsChanged {
            [DispId(1745027091)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1745027090)]
        bool IsValid {
            [DispId(1745027090)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// This is read-only text produced by the COM object. Its format is not defined by this
        /// interface.
        /// </summary>
        [DispId(1745027089)]
        string BrokenRules {
            [DispId(1745027089)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The list comes back as an interface pointer wrapped in a runtime callable wrapper. The
        /// wrapper keeps the COM object alive until it is released or collected. The other ...IDs
        /// lists behave the same way.
        /// </summary>
        [DispId(1745027088)]
        TextList AccountIDs {
            [DispId(1745027088)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1745027087)]
        TextList CurrencyIDs {
            [DispId(1745027087)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1745027086)]
        TextList CostUnitIDs {
            [DispId(1745027086)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1745027085)]
        TextList CostCentreIDs {
            [DispId(1745027085)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// A DateTime crosses as an OLE Automation DATE, a double counting days from 30 December
        /// 1899 with the time as the fraction. For example, 31 December 1899 at 06:00 is 1.25.
        /// </summary>
        [DispId(1745027084)]
        System.DateTime TransactionDate {
            [DispId(1745027084)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027084)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
                set;
        }
        
        /// <summary>
        /// This string is settable, unlike the ID lists. [In] marks the BSTR as passed into the COM
        /// object only.
        /// </summary>
        [DispId(1745027083)]
        string AccountID {
            [DispId(1745027083)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027083)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
                set;
        }
        
        [DispId(1745027082)]
        string Description {
            [DispId(1745027082)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027082)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
                set;
        }
        
        [DispId(1745027081)]
        string DebitOrCredit {
            [DispId(1745027081)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027081)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
                set;
        }
        
        /// <summary>
        /// CURRENCY is a 64-bit integer scaled by 10,000, so 12.3456 travels as 123456. Only four
        /// decimal places and roughly ±922 trillion fit. A value outside that range cannot be
        /// converted when set.
        /// </summary>
        [DispId(1745027080)]
        decimal AmountCur {
            [DispId(1745027080)]
            [return: MarshalAs(UnmanagedType.Currency)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027080)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Currency)]
                set;
        }
        
        [DispId(1745027079)]
        string CostUnitID {
            [DispId(1745027079)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027079)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
                set;
        }
        
        [DispId(1745027078)]
        string CostCentreID {
            [DispId(1745027078)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027078)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
                set;
        }
        
        /// <summary>
        /// A 32-bit integer quantity. QuantityDecimals below is a separate property carried as
        /// CURRENCY.
        /// </summary>
        [DispId(1745027077)]
        int Quantity {
            [DispId(1745027077)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027077)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
                set;
        }
        
        [DispId(1745027076)]
        TextList VatCodeIDs {
            [DispId(1745027076)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1745027075)]
        string VatCodeID {
            [DispId(1745027075)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027075)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
                set;
        }
        
        /// <summary>
        /// This is a getter only, while VatCodeID above can also be set.
        /// </summary>
        [DispId(1745027074)]
        string VatCodeIDx {
            [DispId(1745027074)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The enum crosses as its underlying integer. A number with no matching VatTypes member
        /// still passes through unchanged.
        /// </summary>
        [DispId(1745027073)]
        VatTypes VatType {
            [DispId(1745027073)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027073)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
                set;
        }
        
        /// <summary>
        /// This is a read-only string, separate from the settable VatType enum above.
        /// </summary>
        [DispId(1745027072)]
        string VatTypex {
            [DispId(1745027072)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The DispId values jump here, but early-bound callers use declaration order rather than
        /// DispId, so this member's slot follows VatTypex. Late-bound IDispatch callers use the
        /// DispId instead.
        /// </summary>
        [DispId(1745027097)]
        string XML {
            [DispId(1745027097)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Returns another COM interface pointer, wrapped like the TextList properties. Changes
        /// made through it act on the COM object directly.
        /// </summary>
        [DispId(1745027098)]
        SubAdminEntries SubAdminEntries {
            [DispId(1745027098)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// This is a read-write string held beside AccountID. The two are separate properties with
        /// their own DispIds, and this interface does not relate them. The three ...Key properties
        /// below follow the same pattern.
        /// </summary>
        [DispId(1745027103)]
        string AccountKey {
            [DispId(1745027103)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027103)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
                set;
        }
        
        [DispId(1745027102)]
        string CostUnitKey {
            [DispId(1745027102)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027102)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
                set;
        }
        
        [DispId(1745027101)]
        string CostCentreKey {
            [DispId(1745027101)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027101)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
                set;
        }
        
        [DispId(1745027100)]
        string VatCodeKey {
            [DispId(1745027100)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027100)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
                set;
        }
        
        /// <summary>
        /// This is carried as CURRENCY like AmountCur, so only four decimal places survive. For
        /// example, 2.5 travels as 25000 and 0.00005 cannot be represented exactly.
        /// </summary>
        [DispId(1745027104)]
        decimal QuantityDecimals {
            [DispId(1745027104)]
            [return: MarshalAs(UnmanagedType.Currency)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027104)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Currency)]
                set;
        }
    }
}
