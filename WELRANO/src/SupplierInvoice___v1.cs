/*
 * Declares the managed view of an unmanaged COM object that holds one supplier invoice: a header
 * with editable fields, read-only links to its administration, journal and supplier, child line
 * collections, lookup lists of valid IDs, and status flags. Callers get an instance from COM and
 * cast it to this interface. Every call then crosses into the unmanaged object, and strings,
 * decimals and dates are converted at that boundary. The interface holds no state of its own.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRANO {
    /// <summary>
    /// ComImport means the runtime supplies no implementation. The Guid is the interface ID used
    /// when a COM object is cast to this type, so changing it makes those casts fail.
    /// </summary>
    [ComImport()]
    [Guid("47E73735-3EEA-11D5-8400-00A0C9CA15AD")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface SupplierInvoice___v1 {
        
        /// <summary>
        /// The Administration argument is marshaled as a COM interface pointer and is passed inward
        /// only.
        /// </summary>
        [DispId(1610809388)]
        void Connect([In, MarshalAs(UnmanagedType.Interface)] Administration Administration);
        
        /// <summary>
        /// Each getter repeats its property's DispId, so late-bound callers reach the same member
        /// by number as early-bound callers do by vtable slot.
        /// </summary>
        [DispId(1745027100)]
        Administration Administration {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027100)]
            get;
        }
        
        [DispId(1745027099)]
        Journal Journal {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027099)]
            get;
        }
        
        /// <summary>
        /// Read-only, with no setter, so the fiscal year cannot be assigned through this interface.
        /// It comes back as a 16-bit value.
        /// </summary>
        [DispId(1745027098)]
        short FiscalYear {
            [DispId(1745027098)]
            get;
        }
        
        [DispId(1610809389)]
        void Clear();
        
        [DispId(1610809390)]
        void Save();
        
        /// <summary>
        /// BStr strings are copied into a managed string on return.
        /// </summary>
        [DispId(1745027097)]
        string Database {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027097)]
            get;
        }
        
        /// <summary>
        /// The IsNew, IsDeleted, IsChanged and IsValid flags are read-only. Only the COM object
        /// changes them, for example through Clear, Save or the writable properties.
        /// </summary>
        [DispId(1745027096)]
        bool IsNew {
            [DispId(1745027096)]
            get;
        }
        
        [DispId(1745027095)]
        bool IsDeleted {
            [DispId(1745027095)]
            get;
        }
        
        [DispId(1745027094)]
        bool IsChanged {
            [DispId(1745027094)]
            get;
        }
        
        [DispId(1745027093)]
        bool IsValid {
            [DispId(1745027093)]
            get;
        }
        
        /// <summary>
        /// Returned as one BStr string rather than as a collection.
        /// </summary>
        [DispId(1745027092)]
        string BrokenRules {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027092)]
            get;
        }
        
        /// <summary>
        /// CurrencyIDs, VatScenarioIDs and PaymentConditionIDs return TextList interface pointers,
        /// kept apart from the writable CurrencyID, VatScenarioID and PaymentConditionID strings.
        /// </summary>
        [DispId(1745027091)]
        TextList CurrencyIDs {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027091)]
            get;
        }
        
        [DispId(1745027090)]
        TextList VatScenarioIDs {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027090)]
            get;
        }
        
        [DispId(1745027089)]
        TextList PaymentConditionIDs {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027089)]
            get;
        }
        
        /// <summary>
        /// The line collections come back as interface pointers to objects owned by the COM side,
        /// not as managed copies.
        /// </summary>
        [DispId(1745027088)]
        SupplierInvoiceLines SupplierInvoiceLines {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027088)]
            get;
        }
        
        [DispId(1745027087)]
        VatTransactionLines VatTransactionLines {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027087)]
            get;
        }
        
        [DispId(1745027086)]
        VatDeclarationLines VatDeclarationLines {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027086)]
            get;
        }
        
        /// <summary>
        /// Read-write int. The [param: In] on the setter marshals the new value into the COM object
        /// only.
        /// </summary>
        [DispId(1745027085)]
        int TransactionID {
            [DispId(1745027085)]
            get;
            [param: In]
            [DispId(1745027085)]
            set;
        }
        
        [DispId(1745027084)]
        short PeriodNumber {
            [DispId(1745027084)]
            get;
            [param: In]
            [DispId(1745027084)]
            set;
        }
        
        [DispId(1745027083)]
        Supplier Supplier {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027083)]
            get;
        }
        
        [DispId(1745027082)]
        string InvoiceID {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027082)]
            get;
            [param: In, MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027082)]
            set;
        }
        
        /// <summary>
        /// DateTime is marshaled as an OLE DATE, a double counting days from 30 December 1899.
        /// Values outside the range OLE DATE supports fail to convert.
        /// </summary>
        [DispId(1745027081)]
        System.DateTime InvoiceDate {
            [DispId(1745027081)]
            get;
            [param: In]
            [DispId(1745027081)]
            set;
        }
        
        [DispId(1745027080)]
        System.DateTime RebateExpirationDate {
            [DispId(1745027080)]
            get;
            [param: In]
            [DispId(1745027080)]
            set;
        }
        
        [DispId(1745027079)]
        System.DateTime InvoiceExpirationDate {
            [DispId(1745027079)]
            get;
            [param: In]
            [DispId(1745027079)]
            set;
        }
        
        [DispId(1745027078)]
        string CurrencyID {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027078)]
            get;
            [param: In, MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027078)]
            set;
        }
        
        [DispId(1745027077)]
        string PaymentConditionID {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027077)]
            get;
            [param: In, MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027077)]
            set;
        }
        
        [DispId(1745027076)]
        string Description {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027076)]
            get;
            [param: In, MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027076)]
            set;
        }
        
        [DispId(1745027075)]
        string Reference {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027075)]
            get;
            [param: In, MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027075)]
            set;
        }
        
        /// <summary>
        /// Marshaled as OLE CURRENCY, a 64-bit integer scaled by 10,000. A decimal with more than
        /// four places is rounded, so 12.34567 arrives as 12.3457, and values beyond about ±922
        /// trillion fail to convert.
        /// </summary>
        [DispId(1745027074)]
        decimal AmountCreditSqueezeCur {
            [return: MarshalAs(UnmanagedType.Currency)]
            [DispId(1745027074)]
            get;
            [param: In, MarshalAs(UnmanagedType.Currency)]
            [DispId(1745027074)]
            set;
        }
        
        /// <summary>
        /// ExchangeRate is a plain double, unlike the CURRENCY-marshaled amounts, so it keeps
        /// fractional precision beyond four places.
        /// </summary>
        [DispId(1745027073)]
        double ExchangeRate {
            [DispId(1745027073)]
            get;
            [param: In]
            [DispId(1745027073)]
            set;
        }
        
        [DispId(1745027072)]
        string VatScenarioID {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027072)]
            get;
            [param: In, MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027072)]
            set;
        }
        
        /// <summary>
        /// Both get and set pass the whole XML text as one BStr string.
        /// </summary>
        [DispId(1745027119)]
        string XML {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027119)]
            get;
            [param: In, MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027119)]
            set;
        }
        
        [DispId(1610809434)]
        void PrepareForSubAdminUse();
        
        /// <summary>
        /// UnmanagedType.Struct marshals the result as a VARIANT, so the managed type of the
        /// returned object depends on the variant type the COM object fills in. Callers must
        /// inspect or cast it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(1610809477)]
        object SaveAndReturnKey();
        
        /// <summary>
        /// Read-only interface pointer to a related object, returned as-is from the COM side.
        /// </summary>
        [DispId(1745027208)]
        InvoiceIntrastatEntry InvoiceIntrastatEntry {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027208)]
            get;
        }
        
        [DispId(1610809531)]
        void GenerateVatTransactionLines();
        
        [DispId(1745027260)]
        string PaymentApprovedBy {
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027260)]
            get;
            [param: In, MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027260)]
            set;
        }
        
        /// <summary>
        /// Read-write 32-bit document number, passed by value into the COM object on set.
        /// </summary>
        [DispId(1745027266)]
        int DocumentNumber {
            [DispId(1745027266)]
            get;
            [param: In]
            [DispId(1745027266)]
            set;
        }
        
        [DispId(1745027263)]
        bool AutoCheckFiat {
            [DispId(1745027263)]
            get;
            [param: In]
            [DispId(1745027263)]
            set;
        }
        
        /// <summary>
        /// Uses the same CURRENCY marshaling, rounding and range limits as AmountCreditSqueezeCur.
        /// </summary>
        [DispId(1745027271)]
        decimal AmountFrozenCur {
            [return: MarshalAs(UnmanagedType.Currency)]
            [DispId(1745027271)]
            get;
            [param: In, MarshalAs(UnmanagedType.Currency)]
            [DispId(1745027271)]
            set;
        }
    }
}
