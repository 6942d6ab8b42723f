/*
 * Declares the COM interface through which managed code reads and edits one line object held by an
 * external COM component; no managed code runs behind it, and the runtime forwards every member
 * call to that object. Read-only members expose the database, fiscal year, status flags, a rule
 * text and several `TextList` objects. Editable fields come in two forms: `get_`/`set_` method
 * pairs whose setters pass the value by reference, and write-only `_ByVal` setters that pass it by
 * value. Declaration order fixes the vtable slots the COM object expects, and the dispatch IDs
 * must match its type library.
 */
namespace WELRANO {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// `ComImport` tells the runtime that the COM object implements this interface, not managed
    /// code. The GUID is the identifier used for `QueryInterface`, so casting a COM wrapper to this
    /// type succeeds only if the object answers to that exact identifier.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(16)))]
    [System.Runtime.InteropServices.GuidAttribute("47E73689-3EEA-11D5-8400-00A0C9CA15AD")]
    public interface CustomerInvoiceLine___v1 {
        
        /// <summary>
        /// This string is read-only and comes back as a BSTR. The dispatch ID appears on both the
        /// property and its accessor, and the two must stay equal for late-bound calls to reach the
        /// same member.
        /// </summary>
        [DispId(1745027095)]
        System.String Database {
            [return: MarshalAs(UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027095)]
            get ;
        }
        
        /// <summary>
        /// The fiscal year is a 16-bit signed value, so it holds -32768 to 32767. It has no setter,
        /// so only the COM side can change it.
        /// </summary>
        [DispId(1745027094)]
        System.Int16 FiscalYear {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027094)]
            get ;
        }
        
        /// <summary>
        /// These four flags and `BrokenRules` are read-only, so callers can inspect them but never
        /// set them through this interface. Each read is a separate call into the COM object, so
        /// consecutive reads reflect its state at that moment.
        /// </summary>
        [DispId(1745027093)]
        System.Boolean IsNew {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027093)]
            get ;
        }
        
        [DispId(1745027092)]
        System.Boolean IsDeleted {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027092)]
            get ;
        }
        
        [DispId(1745027091)]
        System.Boolean IsChanged {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027091)]
            get ;
        }
        
        [DispId(1745027090)]
        System.Boolean IsValid {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027090)]
            get ;
        }
        
        /// <summary>
        /// The rule text is returned as a single BSTR rather than a list, so callers receive
        /// whatever text the COM object builds.
        /// </summary>
        [DispId(1745027089)]
        System.String BrokenRules {
            [return: MarshalAs(UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027089)]
            get ;
        }
        
        /// <summary>
        /// Each `TextList` comes back as a COM interface pointer wrapped by the runtime. Every read
        /// of the property is a new call to the COM object.
        /// </summary>
        [DispId(1745027088)]
        WELRANO.TextList AccountIDs {
            [return: MarshalAs(UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027088)]
            get ;
        }
        
        [DispId(1745027087)]
        WELRANO.TextList CurrencyIDs {
            [return: MarshalAs(UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027087)]
            get ;
        }
        
        [DispId(1745027086)]
        WELRANO.TextList CostUnitIDs {
            [return: MarshalAs(UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027086)]
            get ;
        }
        
        [DispId(1745027085)]
        WELRANO.TextList CostCentreIDs {
            [return: MarshalAs(UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027085)]
            get ;
        }
        
        /// <summary>
        /// Declaring `set_`/`get_` as `SpecialName` methods rather than a C# property means callers
        /// must call them directly and pass a variable. For example, `var d = someDate;
        /// line.set_TransactionDate(ref d);` sends `d` in, and because the parameter is `[In,
        /// Out]`, `d` may change if the COM side writes back. The `DateTime` crosses the boundary
        /// as an OLE Automation date.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [DispId(1745027084)]
        void set_TransactionDate([In()] [Out()] ref System.DateTime p0);
        
        /// <summary>
        /// The getter shares its dispatch ID with `set_TransactionDate`, so the pair forms the get
        /// and put halves of one dispatch member.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [DispId(1745027084)]
        System.DateTime get_TransactionDate();
        
        /// <summary>
        /// The string goes by reference as a BSTR. For example, `string id = "A1";
        /// line.set_AccountID(ref id);` needs a variable, not a literal, and `id` may hold a
        /// different value after the call. `AccountID_ByVal` accepts a literal instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [DispId(1745027083)]
        void set_AccountID([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string p0);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [DispId(1745027083)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_AccountID();
        
        /// <summary>
        /// This pair follows the same by-reference setter and BSTR getter pattern as `AccountID`.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [DispId(1745027082)]
        void set_Description([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string p0);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [DispId(1745027082)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Description();
        
        /// <summary>
        /// No allowed values are declared here. Whatever string is passed is handed to the COM
        /// object unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [DispId(1745027081)]
        void set_DebitOrCredit([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string p0);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [DispId(1745027081)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_DebitOrCredit();
        
        /// <summary>
        /// `decimal` is marshalled as COM `CURRENCY`, a 64-bit integer scaled by 10,000. It keeps
        /// four decimal places, so `12.34567m` cannot arrive unchanged, while `12.3456m` can.
        /// Values outside roughly ±922,337,203,685,477.5807 fail with an overflow during
        /// marshalling, before the COM object sees them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [DispId(1745027080)]
        void set_AmountCur([In()] [Out()] [MarshalAs(UnmanagedType.Currency)] ref decimal p0);
        
        /// <summary>
        /// The getter returns a `CURRENCY` value converted back to `decimal`, so the result never
        /// has more than four decimal places.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [DispId(1745027080)]
        [return: MarshalAs(UnmanagedType.Currency)]
        decimal get_AmountCur();
        
        /// <summary>
        /// This pair uses the same by-reference BSTR pattern as `AccountID`, and its candidate
        /// values are exposed separately through `CostUnitIDs`.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [DispId(1745027079)]
        void set_CostUnitID([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string p0);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [DispId(1745027079)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_CostUnitID();
        
        /// <summary>
        /// This pair uses the same by-reference BSTR pattern, and its candidate values are exposed
        /// separately through `CostCentreIDs`.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [DispId(1745027078)]
        void set_CostCentreID([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string p0);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [DispId(1745027078)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_CostCentreID();
        
        /// <summary>
        /// `Quantity` is a 32-bit integer passed by reference, so the caller's variable may be
        /// updated after the call. The COM object's `QuantityDecimals` is a separate member with
        /// its own dispatch ID.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [DispId(1745027077)]
        void set_Quantity([In()] [Out()] ref int p0);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [DispId(1745027077)]
        System.Int32 get_Quantity();
        
        /// <summary>
        /// This is another read-only `TextList`, returned as an interface pointer on each read.
        /// </summary>
        [DispId(1745027076)]
        WELRANO.TextList VatCodeIDs {
            [return: MarshalAs(UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027076)]
            get ;
        }
        
        /// <summary>
        /// Unlike the fields above, this one is an ordinary C# property, so its setter passes the
        /// value by value. Plain assignment such as `line.VatCodeID = code;` works without a
        /// variable.
        /// </summary>
        [DispId(1745027075)]
        System.String VatCodeID {
            [return: MarshalAs(UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027075)]
            get ;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027075)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set ;
        }
        
        /// <summary>
        /// This string is read-only and has its own dispatch ID, separate from `VatCodeID`.
        /// </summary>
        [DispId(1745027074)]
        System.String VatCodeIDx {
            [return: MarshalAs(UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027074)]
            get ;
        }
        
        /// <summary>
        /// The `VatTypes` enum crosses the boundary as its underlying integer value, so the numeric
        /// members of `VatTypes` must match what the COM object expects.
        /// </summary>
        [DispId(1745027073)]
        WELRANO.VatTypes VatType {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027073)]
            get ;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027073)]
            [param: In()]
            set ;
        }
        
        /// <summary>
        /// This string is read-only with no setter, independent of the writable `VatType`.
        /// </summary>
        [DispId(1745027072)]
        System.String VatTypex {
            [return: MarshalAs(UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027072)]
            get ;
        }
        
        /// <summary>
        /// Its dispatch ID is higher than the members above, but its vtable slot still follows
        /// declaration order. Moving this block would shift every later slot even though the
        /// dispatch IDs stay the same.
        /// </summary>
        [DispId(1745027096)]
        System.String XML {
            [return: MarshalAs(UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027096)]
            get ;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027096)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set ;
        }
        
        /// <summary>
        /// This member is read-only and returned as a wrapped COM interface pointer. Callers can
        /// reach the object through it but cannot replace it.
        /// </summary>
        [DispId(1745027097)]
        WELRANO.SubAdminEntries SubAdminEntries {
            [return: MarshalAs(UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027097)]
            get ;
        }
        
        /// <summary>
        /// This setter is write-only and passes the value by value, so an expression can be
        /// assigned directly. To read the date back, call `get_TransactionDate()`, because this
        /// property has no getter and a different dispatch ID from that pair.
        /// </summary>
        [DispId(1745027105)]
        System.DateTime TransactionDate_ByVal {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027105)]
            [param: In()]
            set ;
        }
        
        /// <summary>
        /// This is a by-value counterpart of `set_AccountID`. The caller's string is never written
        /// back.
        /// </summary>
        [DispId(1745027104)]
        System.String AccountID_ByVal {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027104)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set ;
        }
        
        /// <summary>
        /// This is a by-value counterpart of `set_Description`, and it has no getter.
        /// </summary>
        [DispId(1745027103)]
        System.String Description_ByVal {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027103)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set ;
        }
        
        /// <summary>
        /// This is a by-value counterpart of `set_DebitOrCredit`, and it has no getter.
        /// </summary>
        [DispId(1745027102)]
        System.String DebitOrCredit_ByVal {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027102)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set ;
        }
        
        /// <summary>
        /// This setter uses the same `CURRENCY` marshalling as `set_AmountCur`, so the four-decimal
        /// limit and overflow range apply to assigned values too.
        /// </summary>
        [DispId(1745027101)]
        decimal AmountCur_ByVal {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027101)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Currency)]
            set ;
        }
        
        /// <summary>
        /// This is a by-value counterpart of `set_CostUnitID`, and it is write-only.
        /// </summary>
        [DispId(1745027100)]
        System.String CostUnitID_ByVal {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027100)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set ;
        }
        
        /// <summary>
        /// This is a by-value counterpart of `set_CostCentreID`, and it is write-only.
        /// </summary>
        [DispId(1745027099)]
        System.String CostCentreID_ByVal {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027099)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set ;
        }
        
        /// <summary>
        /// This is a by-value counterpart of `set_Quantity`. Because it passes a 32-bit integer by
        /// value, a literal such as `3` can be assigned directly.
        /// </summary>
        [DispId(1745027098)]
        System.Int32 Quantity_ByVal {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027098)]
            [param: In()]
            set ;
        }
        
        /// <summary>
        /// This read-write string is a separate member from `AccountID`, with its own dispatch ID.
        /// Setting one through this interface does not by itself set the other.
        /// </summary>
        [DispId(1745027109)]
        System.String AccountKey {
            [return: MarshalAs(UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027109)]
            get ;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027109)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set ;
        }
        
        /// <summary>
        /// This is a read-write BSTR with its own dispatch ID, separate from `CostUnitID`.
        /// </summary>
        [DispId(1745027108)]
        System.String CostUnitKey {
            [return: MarshalAs(UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027108)]
            get ;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027108)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set ;
        }
        
        /// <summary>
        /// This is a read-write BSTR with its own dispatch ID, separate from `CostCentreID`.
        /// </summary>
        [DispId(1745027107)]
        System.String CostCentreKey {
            [return: MarshalAs(UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027107)]
            get ;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027107)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set ;
        }
        
        /// <summary>
        /// This is a read-write BSTR with its own dispatch ID, separate from `VatCodeID`.
        /// </summary>
        [DispId(1745027106)]
        System.String VatCodeKey {
            [return: MarshalAs(UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027106)]
            get ;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027106)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set ;
        }
        
        /// <summary>
        /// This value also crosses the boundary as `CURRENCY`, so `2.5m` passes exactly but
        /// `2.12345m` cannot. It is the last declared member, so any new member must be added after
        /// it to keep the existing vtable slots intact.
        /// </summary>
        [DispId(1745027110)]
        decimal QuantityDecimals {
            [return: MarshalAs(UnmanagedType.Currency)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027110)]
            get ;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispId(1745027110)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Currency)]
            set ;
        }
    }
}
