/*
 * Declares managed views of COM types from a type library so that .NET code can drive a financial
 * transaction component through interop. The FinTrans___v2 interface exposes settings, read-only
 * totals and identifiers, child entry collections, and the SyncPeriod, Refresh, Save and
 * PrepareForSubAdminUse calls. The runtime forwards every one of these to the COM object.
 * FinancialTransactionClass is the creatable coclass that links the class interfaces and the event
 * source interface. FinancialTransactionLineProps is a plain structure whose field order and
 * packing must match the native record, because the marshaller copies it field by field.
 */
namespace WELRANO {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    /// <summary>
    /// FinTrans___v2 Interface
    /// </summary>
    [Guid("21103851-4894-4E98-8B90-343A5F87BFCD")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComImport()]
    public interface FinTrans___v2 {

        /// <summary>
        /// Because this is a ComImport interface without an InterfaceType attribute, it is treated
        /// as dual. The declaration order of members therefore fixes the vtable slots, and
        /// reordering, inserting or removing a member shifts every later call onto the wrong native
        /// method. The DispId values serve late-bound IDispatch callers and must match the type
        /// library.
        /// </summary>
        [DispId(1745027092)]
        bool AutoBalance {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027092)]
            get;
            // A property's getter and setter share one DispId, and IDispatch tells them apart by
            // the invoke kind. The In attribute marks the value as passed only into the COM call.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027092)]
            [param: In()]
            set;
        }

        [DispId(1745027091)]
        bool AutoRefreshJournalEntry {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027091)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027091)]
            [param: In()]
            set;
        }

        [DispId(1745027090)]
        bool AutoRefreshFteVatDeclaration {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027090)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027090)]
            [param: In()]
            set;
        }

        [DispId(1745027089)]
        bool EventsEnabled {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027089)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027089)]
            [param: In()]
            set;
        }

        /// <summary>
        /// This property has only a getter, so the interface offers no way for managed code to
        /// write it. The same holds for FiscalYear, Journal, JournalKey, BrokenRules, the three
        /// totals and the five entry collections.
        /// </summary>
        [DispId(1745027088)]
        bool IsValid {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027088)]
            get;
        }

        [DispId(1745027087)]
        int FiscalYear {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027087)]
            get;
        }

        /// <summary>
        /// The getter's result comes back as a BSTR, and the marshaller converts it to a managed
        /// string. A null BSTR arrives as null, so callers should not assume an empty string.
        /// </summary>
        [DispId(1745027086)]
        string Journal {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027086)]
            get;
        }

        [DispId(1745027085)]
        string JournalKey {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027085)]
            get;
        }

        [DispId(1745027084)]
        int JournalTransaction {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027084)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027084)]
            [param: In()]
            set;
        }

        [DispId(1745027083)]
        string BrokenRules {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027083)]
            get;
        }

        [DispId(1745027082)]
        int PeriodNumber {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027082)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027082)]
            [param: In()]
            set;
        }

        [DispId(1745027081)]
        System.DateTime TransactionDate {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027081)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027081)]
            [param: In()]
            set;
        }

        [DispId(1745027080)]
        string Description {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1745027080)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027080)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Currency marshalling passes the value as an OLE Automation CY, a 64-bit integer scaled
        /// by 10,000. Precision is therefore limited to four decimal places; for example, 12.5
        /// crosses the boundary as 125000.
        /// </summary>
        [DispId(1745027079)]
        decimal TotalDebetAmount {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Currency)]
            [DispId(1745027079)]
            get;
        }

        [DispId(1745027078)]
        decimal TotalCreditAmount {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Currency)]
            [DispId(1745027078)]
            get;
        }

        [DispId(1745027077)]
        decimal TotalBalanceAmount {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Currency)]
            [DispId(1745027077)]
            get;
        }

        /// <summary>
        /// The getter returns a COM interface pointer wrapped in a runtime callable wrapper that is
        /// typed as FinTransEntries. It returns no managed copy.
        /// </summary>
        [DispId(1745027076)]
        FinTransEntries FinTransEntries {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027076)]
            get;
        }

        [DispId(1745027075)]
        FteBasicEntries FteBasicEntries {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027075)]
            get;
        }

        [DispId(1745027074)]
        FteCustomerEntries FteCustomerEntries {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027074)]
            get;
        }

        [DispId(1745027073)]
        JournalEntry JournalEntry {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027073)]
            get;
        }

        [DispId(1745027072)]
        FteVatDeclaration FteVatDeclaration {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1745027072)]
            get;
        }

        /// <summary>
        /// Each method is declared with no arguments and no return value. Any failure HRESULT from
        /// the COM object surfaces in managed code as an exception instead of a return code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809372)]
        void SyncPeriod();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809373)]
        void RefreshJournalEntry();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809374)]
        void RefreshFteVatDeclaration();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809375)]
        void Save();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809386)]
        void PrepareForSubAdminUse();

        [DispId(1745027115)]
        bool PreventEdits {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027115)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027115)]
            [param: In()]
            set;
        }

        [DispId(1745027116)]
        decimal PreviousBalance {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Currency)]
            [DispId(1745027116)]
            get;
            // Setting the value converts the decimal to Currency. A value outside the CY range
            // cannot be represented and fails during marshalling, so the call never reaches the
            // COM object.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027116)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Currency)]
            set;
        }
    }
    
    /// <summary>
    /// FCanCreate marks this coclass as creatable by its Guid. ClassInterfaceType.None stops the
    /// runtime from generating a class interface, so callers go through the listed interfaces. The
    /// double NUL ends the list of source interfaces that ComSourceInterfaces uses to wire up
    /// events.
    /// </summary>
    [ComImport()]
    [ComSourceInterfaces("WELRANO.__FinancialTransaction\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("2349BB86-57D1-11D4-83FF-00A0C9CA15AD")]
    public class FinancialTransactionClass : _FinancialTransaction, FinancialTransaction, __FinancialTransaction_Event {
        
        /// <summary>
        /// Administration is passed in as an interface pointer. The call is virtual extern with
        /// InternalCall, so the runtime dispatches it to the underlying COM object and no managed
        /// body exists.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809373)]
        public virtual extern void Connect([In] [MarshalAs(UnmanagedType.Interface)] Administration Administration);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809374)]
        public virtual extern void Clear();

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1610809375)]
        public virtual extern void Save();
    }

    /// <summary>
    /// Sequential layout with Pack=4 keeps fields in declared order and aligns none of them beyond
    /// 4 bytes. For example, flgNew sits at offset 0, flgDeleted at 2 and sRecordID at 4. Fields
    /// must stay in this order to match the native record.
    /// </summary>
    [Guid("CEAE298B-6E9C-4B60-B563-5D3C03899BB4")]
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct FinancialTransactionLineProps {
        /// <summary>
        /// A 16-bit field takes 2 bytes in the layout. Widening it to int would move every later
        /// field.
        /// </summary>
        public short flgNew;

        public short flgDeleted;

        /// <summary>
        /// Each BStr string field is held in the native record as a pointer to a BSTR. The
        /// marshaller allocates and frees that BSTR when it converts the struct.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string sRecordID;

        public int FinancialTransactionLineID;

        [MarshalAs(UnmanagedType.BStr)]
        public string TransactionLineType;

        /// <summary>
        /// A DateTime field in a COM record is marshalled as an OLE Automation DATE, which is a
        /// double counting days from the OLE base date.
        /// </summary>
        public System.DateTime TransactionDate;

        public int JournalSection;

        [MarshalAs(UnmanagedType.BStr)]
        public string AccountID;

        [MarshalAs(UnmanagedType.BStr)]
        public string Description;

        [MarshalAs(UnmanagedType.BStr)]
        public string Document;

        [MarshalAs(UnmanagedType.BStr)]
        public string SupplierID;

        [MarshalAs(UnmanagedType.BStr)]
        public string CustomerID;

        [MarshalAs(UnmanagedType.BStr)]
        public string DebitOrCredit;

        /// <summary>
        /// Amount, AmountCur and AmountCurX are each stored as 8-byte CY values. Like the Currency
        /// properties, they keep at most four decimal places.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal Amount;

        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountCur;

        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountCurX;

        [MarshalAs(UnmanagedType.BStr)]
        public string CurrencyID;

        [MarshalAs(UnmanagedType.BStr)]
        public string CostUnitID;

        [MarshalAs(UnmanagedType.BStr)]
        public string CostCentreID;

        /// <summary>
        /// Quantity is an 8-byte double. Because of Pack=4 it is aligned on a 4-byte boundary
        /// rather than an 8-byte one.
        /// </summary>
        public double Quantity;

        [MarshalAs(UnmanagedType.BStr)]
        public string VatCodeID;

        [MarshalAs(UnmanagedType.BStr)]
        public string VatType;

        [MarshalAs(UnmanagedType.BStr)]
        public string VatAdjusted;

        [MarshalAs(UnmanagedType.BStr)]
        public string VatScenarioID;
    }
}
