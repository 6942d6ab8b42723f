namespace WELRANO {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System;
    
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [ComSourceInterfacesAttribute("WELRANO.__AccountManager\0\0")]
    [Guid("47E7370B-3EEA-11D5-8400-00A0C9CA15AD")]
    [ComImport()]
    [TypeLibTypeAttribute(((short)(2)))]
    public class AccountManagerClass : _AccountManager, AccountManager, __AccountManager_Event {
        
        [DispId(1610809367)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void Connect([In()] [MarshalAs(UnmanagedType.Interface)] Administration Administration);
        
        [DispId(1610809368)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  bool CanClear();
        
        [DispId(1610809369)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void Clear();
        
        [DispId(1610809370)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void Load([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string AccountManagerID);
        
        [DispId(1610809371)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void Save();
        
        [DispId(1610809372)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void Delete();
        
        [DispId(1610809373)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void Undo();
        
        [DispId(1610809384)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  void Load_ByVal([In()] [MarshalAs(UnmanagedType.BStr)] string AccountManagerID);
        
        [DispId(1610809403)]
        [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern  bool Exists([In()] [MarshalAs(UnmanagedType.BStr)] string AccountManagerID);
    }
    
    [ComImport()]
    [TypeLibTypeAttribute(((short)(16)))]
    [GuidAttribute("47E7370A-3EEA-11D5-8400-00A0C9CA15AD")]
    public interface AccountManager___v0 {
        
        /// <summary>
        /// Connect this class to an existing Administration object
        /// </summary>
        [DispId(1610809367)]
        void Connect([In()] [MarshalAs(UnmanagedType.Interface)] Administration Administration);
        
        [DispId(1745027081)]
        Administration Administration {
            [DispId(1745027081)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(1610809368)]
        bool CanClear();
        
        [DispId(1610809369)]
        void Clear();
        
        /// <summary>
        /// Load the record with the specified ID
        ///  When no ID was passed in, the next record is loaded
        /// </summary>
        [DispId(1610809370)]
        void Load([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string AccountManagerID);
        
        [DispId(1610809371)]
        void Save();
        
        [DispId(1610809372)]
        void Delete();
        
        [DispId(1610809373)]
        void Undo();
        
        [DispId(1745027080)]
        string Database {
            [DispId(1745027080)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1745027079)]
        bool IsNew {
            [DispId(1745027079)]
            get;
        }
        
        [DispId(1745027078)]
        bool IsDeleted {
            [DispId(1745027078)]
            get;
        }
        
        [DispId(1745027077)]
        bool IsChanged {
            [DispId(1745027077)]
            get;
        }
        
        [DispId(1745027076)]
        bool IsValid {
            [DispId(1745027076)]
            get;
        }
        
        [DispId(1745027075)]
        string BrokenRules {
            [DispId(1745027075)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1745027074)]
        string AccountManagerID {
            [DispId(1745027074)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027074)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1745027073)]
        string Description {
            [DispId(1745027073)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027073)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1745027072)]
        string XML {
            [DispId(1745027072)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027072)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Load the record with the specified ID
        ///  The ID is passed by value
        /// </summary>
        [DispId(1610809384)]
        void Load_ByVal([In()] [MarshalAs(UnmanagedType.BStr)] string AccountManagerID);
        
        /// <summary>
        /// Returns whether a record with the specified ID exists
        /// </summary>
        [DispId(1610809403)]
        bool Exists([In()] [MarshalAs(UnmanagedType.BStr)] string AccountManagerID);
    }
    
    /// <summary>
    /// AccountManager - version 1
    /// </summary>
    [ComImport()]
    [TypeLibTypeAttribute(((short)(16)))]
    [GuidAttribute("E5012270-77D5-40B3-B2A2-6D8787888D83")]
    public interface AccountManager___v1 {
        
        /// <summary>
        /// Connect this class to an existing Administration object
        /// </summary>
        [DispId(1610809367)]
        void Connect([In()] [MarshalAs(UnmanagedType.Interface)] Administration Administration);
        
        [DispId(1745027081)]
        Administration Administration {
            [DispId(1745027081)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(1610809368)]
        bool CanClear();
        
        [DispId(1610809369)]
        void Clear();
        
        /// <summary>
        /// Load the record with the specified ID
        ///  When no ID was passed in, the next record is loaded
        /// </summary>
        [DispId(1610809370)]
        void Load([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string AccountManagerID);
        
        [DispId(1610809371)]
        void Save();
        
        [DispId(1610809372)]
        void Delete();
        
        [DispId(1610809373)]
        void Undo();
        
        [DispId(1745027080)]
        string Database {
            [DispId(1745027080)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1745027079)]
        bool IsNew {
            [DispId(1745027079)]
            get;
        }
        
        [DispId(1745027078)]
        bool IsDeleted {
            [DispId(1745027078)]
            get;
        }
        
        [DispId(1745027077)]
        bool IsChanged {
            [DispId(1745027077)]
            get;
        }
        
        [DispId(1745027076)]
        bool IsValid {
            [DispId(1745027076)]
            get;
        }
        
        [DispId(1745027075)]
        string BrokenRules {
            [DispId(1745027075)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1745027074)]
        string AccountManagerID {
            [DispId(1745027074)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027074)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1745027073)]
        string Description {
            [DispId(1745027073)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027073)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1745027072)]
        string XML {
            [DispId(1745027072)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027072)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Load the record with the specified ID
        ///  The ID is passed by value
        /// </summary>
        [DispId(1610809384)]
        void Load_ByVal([In()] [MarshalAs(UnmanagedType.BStr)] string AccountManagerID);
        
        /// <summary>
        /// Returns whether a record with the specified ID exists
        /// </summary>
        [DispId(1610809403)]
        bool Exists([In()] [MarshalAs(UnmanagedType.BStr)] string AccountManagerID);
    }
    
    /// <summary>
    /// Elementary properties of a Account
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    [GuidAttribute("07DC653E-02D8-432F-B229-B2937F31EE31")]
    public struct AccountProps {
        
        /// <summary>
        /// New
        /// </summary>
        public short flgNew;
        
        /// <summary>
        /// Deleted
        /// </summary>
        public short flgDeleted;
        
        /// <summary>
        /// Unique record ID
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string sRecordID;
        
        /// <summary>
        /// FiscalYear
        /// </summary>
        public short FiscalYear;
        
        /// <summary>
        /// AccountID
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string AccountID;
        
        /// <summary>
        /// ShortName
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string ShortName;
        
        /// <summary>
        /// Description
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string Description;
        
        /// <summary>
        /// AccountType
        /// 'P' = Profit and loss account / Winst en verliesrekening
        /// 'B' = Balance sheet account
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string AccountType;
        
        /// <summary>
        /// SpecifyCostCentre
        /// </summary>
        public short SpecifyCostCentre;
        
        /// <summary>
        /// SpecifyCostUnit
        /// </summary>
        public short SpecifyCostUnit;
        
        /// <summary>
        /// BudgetType
        /// 'B' = Budget / Begroting
        /// 'C' = Cost estimation / Kostenraming
        /// 'S' = Sales estimation / Omzetraming
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string BudgetType;
        
        /// <summary>
        /// Blocked
        /// </summary>
        public short Blocked;
        
        /// <summary>
        /// SubTotalLevel
        /// </summary>
        public short SubTotalLevel;
        
        /// <summary>
        /// PercNotDeductable
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal PercNotDeductable;
        
        /// <summary>
        /// DebitOrCreditPreference
        /// '2' or 'S' = (For 2basic) Schuld / Debit
        /// '3' or 'T' = (For 2basic) Tegoed / Credit
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string DebitOrCreditPreference;
        
        /// <summary>
        /// PageNumber
        /// </summary>
        public int PageNumber;
        
        /// <summary>
        /// LineNumber
        /// </summary>
        public int LineNumber;
        
        /// <summary>
        /// StartBalance
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal StartBalance;
        
        /// <summary>
        /// CurrentBalance
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal CurrentBalance;
        
        /// <summary>
        /// CurrentTotalDebit
        /// Total debit for the current fiscal year including opening balance entries for balance sheet accounts, but only operational entries for P&L accounts.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal CurrentTotalDebit;
        
        /// <summary>
        /// CurrentTotalCredit
        /// Total Credit for the current fiscal year including opening balance entries for balance sheet accounts, but only operational entries for P&L accounts.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal CurrentTotalCredit;
        
        /// <summary>
        /// VatCodeID
        /// Recordkey to Vatcode, if vatcode is preferred for this account
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string VatCodeID;
        
        /// <summary>
        /// Hints
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string Hints;
        
        /// <summary>
        /// VatType
        /// LongReadOnly
        /// Double Dutch field; 
        /// 'I' for balance sheet accounts
        /// 'V' else
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string VatType;
        
        /// <summary>
        /// PercVatNotDeductable
        /// LongReadOnly
        /// Double Dutch field; 
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal PercVatNotDeductable;
        
        /// <summary>
        /// TransactionCount
        /// </summary>
        public int TransactionCount;
        
        /// <summary>
        /// JournalID
        /// JaaStransactionType field on journal can be set from Account. If the key is set, it is the journal that is preferred for entries ot this account.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string JournalID;
        
        /// <summary>
        /// FixedAccountCount
        /// Number of fixed accounts the account has
        /// </summary>
        public int FixedAccountCount;
    }
    
    /// <summary>
    /// AccountEntry properties structure
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    [GuidAttribute("35FAC429-C12E-4BC1-8D30-D44B9015F53B")]
    public struct AccountEntryProps3 {
        
        /// <summary>
        /// IsNew
        /// </summary>
        public short IsNew;
        
        /// <summary>
        /// IsDeleted
        /// </summary>
        public short IsDeleted;
        
        /// <summary>
        /// FiscalYear
        /// </summary>
        public int FiscalYear;
        
        /// <summary>
        /// Period
        /// </summary>
        public int Period;
        
        /// <summary>
        /// JournalKey
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string JournalKey;
        
        /// <summary>
        /// JournalTransaction
        /// </summary>
        public int JournalTransaction;
        
        /// <summary>
        /// JournalLine
        /// </summary>
        public int JournalLine;
        
        /// <summary>
        /// AccountKey
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string AccountKey;
        
        /// <summary>
        /// CustomerKey
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string CustomerKey;
        
        /// <summary>
        /// SupplierKey
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string SupplierKey;
        
        /// <summary>
        /// DocumentKey
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string DocumentKey;
        
        /// <summary>
        /// TransactionDate
        /// </summary>
        public System.DateTime TransactionDate;
        
        /// <summary>
        /// JournalSection
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string JournalSection;
        
        /// <summary>
        /// Description
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string Description;
        
        /// <summary>
        /// BalanceEntry
        /// </summary>
        public short BalanceEntry;
        
        /// <summary>
        /// AmountDebet
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountDebet;
        
        /// <summary>
        /// AmountCredit
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountCredit;
        
        /// <summary>
        /// CurrencyKey
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string CurrencyKey;
        
        /// <summary>
        /// AmountDebetCur
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountDebetCur;
        
        /// <summary>
        /// AmountCreditCur
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountCreditCur;
        
        /// <summary>
        /// Quantity
        /// </summary>
        public double Quantity;
        
        /// <summary>
        /// AccountEntryType
        /// </summary>
        public AccountEntryTypes AccountEntryType;
        
        /// <summary>
        /// NextClosureLevel
        /// </summary>
        public ClosureLevels NextClosureLevel;
        
        /// <summary>
        /// OnLedgerCard
        /// </summary>
        public short OnLedgerCard;
        
        /// <summary>
        /// CostUnitKey
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string CostUnitKey;
        
        /// <summary>
        /// VatCodeKey
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string VatCodeKey;
        
        /// <summary>
        /// VatType
        /// </summary>
        public VatTypes VatType;
        
        /// <summary>
        /// TeleBankingBatch
        /// </summary>
        public int TeleBankingBatch;
        
        /// <summary>
        /// CostCentreKey
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string CostCentreKey;
        
        /// <summary>
        /// AmountDebetPreEuro
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountDebetPreEuro;
        
        /// <summary>
        /// AmountCreditPreEuro
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountCreditPreEuro;
        
        /// <summary>
        /// VatAdjusted
        /// </summary>
        public short VatAdjusted;
        
        /// <summary>
        /// SystemOrigin
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string SystemOrigin;
        
        /// <summary>
        /// EntryMatchingCode
        /// </summary>
        public int EntryMatchingCode;
        
        /// <summary>
        /// AssetKey
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string AssetKey;
        
        /// <summary>
        /// VatAmountCur
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal VatAmountCur;
        
        /// <summary>
        /// ProjectKey
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string ProjectKey;
        
        /// <summary>
        /// SubProjectKey
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string SubProjectKey;
    }
    
    /// <summary>
    /// AccountEntryTypes enumeration
    /// </summary>
    [GuidAttribute("8741A89D-8D76-4A0D-8357-E5358D41EF94")]
    public enum AccountEntryTypes {
        
        /// <summary>
        /// 0 - Unspecified
        /// </summary>
        aetUnspecified = 0,
        
        /// <summary>
        /// 1 - Basic
        /// </summary>
        aetBasic = 1,
        
        /// <summary>
        /// 2 - RoundOffDiff
        /// </summary>
        aetRoundOffDiff = 2,
        
        /// <summary>
        /// 3 - VAT
        /// </summary>
        aetVAT = 3,
        
        /// <summary>
        /// 4 - Suppliers
        /// </summary>
        aetSuppliers = 4,
        
        /// <summary>
        /// 5 - Customers
        /// </summary>
        aetCustomers = 5,
        aetInventoryChange = 6,
        aetInventoryBalance = 7,
        
        /// <summary>
        /// 8 - FixedAssets
        /// </summary>
        aetFixedAssets = 8,
        
        /// <summary>
        /// 9 - CurrencyValue
        /// </summary>
        aetCurrencyValue = 9,
        
        /// <summary>
        /// 10 - CreditSqueeze
        /// </summary>
        aetCreditSqueeze = 10,
        
        /// <summary>
        /// 11 - Depriciation
        /// </summary>
        aetDepriciation = 11,
        
        /// <summary>
        /// 12 - Rebate
        /// </summary>
        aetRebate = 12,
        aetTransactionBalance = 13,
        aetExchangeRateDifference = 14,
        aetPaymentDifference = 15,
        aetProjectProductsChange = 16,
    }
    
    /// <summary>
    /// Elementary properties of a AccountManager
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    [GuidAttribute("75E125AC-EFA4-4B50-B2CA-786B6F732BEA")]
    public struct AccountManagerProps {
        
        /// <summary>
        /// New
        /// </summary>
        public short flgNew;
        
        /// <summary>
        /// Deleted
        /// </summary>
        public short flgDeleted;
        
        /// <summary>
        /// Unique record ID
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string sRecordID;
        
        /// <summary>
        /// AccountManagerID
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string AccountManagerID;
        
        /// <summary>
        /// Description
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string Description;
    }
    
    /// <summary>
    /// Elementary properties of a Account
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    [GuidAttribute("FC300AF6-E501-41E4-ABF0-1B7A0C9B61F7")]
    public struct AccountProps2 {
        
        /// <summary>
        /// New
        /// </summary>
        public short flgNew;
        
        /// <summary>
        /// Deleted
        /// </summary>
        public short flgDeleted;
        
        /// <summary>
        /// Unique record ID
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string sRecordID;
        
        /// <summary>
        /// FiscalYear
        /// </summary>
        public short FiscalYear;
        
        /// <summary>
        /// AccountID
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string AccountID;
        
        /// <summary>
        /// ShortName
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string ShortName;
        
        /// <summary>
        /// Description
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string Description;
        
        /// <summary>
        /// AccountType
        /// 'P' = Profit and loss account / Winst en verliesrekening
        /// 'B' = Balance sheet account
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string AccountType;
        
        /// <summary>
        /// SpecifyCostCentre
        /// </summary>
        public short SpecifyCostCentre;
        
        /// <summary>
        /// SpecifyCostUnit
        /// </summary>
        public short SpecifyCostUnit;
        
        /// <summary>
        /// BudgetType
        /// 'B' = Budget / Begroting
        /// 'C' = Cost estimation / Kostenraming
        /// 'S' = Sales estimation / Omzetraming
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string BudgetType;
        
        /// <summary>
        /// Blocked
        /// </summary>
        public short Blocked;
        
        /// <summary>
        /// SubTotalLevel
        /// </summary>
        public short SubTotalLevel;
        
        /// <summary>
        /// PercNotDeductable
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal PercNotDeductable;
        
        /// <summary>
        /// DebitOrCreditPreference
        /// '2' or 'S' = (For 2basic) Schuld / Debit
        /// '3' or 'T' = (For 2basic) Tegoed / Credit
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string DebitOrCreditPreference;
        
        /// <summary>
        /// PageNumber
        /// </summary>
        public int PageNumber;
        
        /// <summary>
        /// LineNumber
        /// </summary>
        public int LineNumber;
        
        /// <summary>
        /// StartBalance
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal StartBalance;
        
        /// <summary>
        /// CurrentBalance
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal CurrentBalance;
        
        /// <summary>
        /// CurrentTotalDebit
        /// Total debit for the current fiscal year including opening balance entries for balance sheet accounts, but only operational entries for P&L accounts.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal CurrentTotalDebit;
        
        /// <summary>
        /// CurrentTotalCredit
        /// Total Credit for the current fiscal year including opening balance entries for balance sheet accounts, but only operational entries for P&L accounts.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal CurrentTotalCredit;
        
        /// <summary>
        /// VatCodeID
        /// Recordkey to Vatcode, if vatcode is preferred for this account
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string VatCodeID;
        
        /// <summary>
        /// Hints
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string Hints;
        
        /// <summary>
        /// VatType
        /// LongReadOnly
        /// Double Dutch field; 
        /// 'I' for balance sheet accounts
        /// 'V' else
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string VatType;
        
        /// <summary>
        /// PercVatNotDeductable
        /// LongReadOnly
        /// Double Dutch field; 
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal PercVatNotDeductable;
        
        /// <summary>
        /// TransactionCount
        /// </summary>
        public int TransactionCount;
        
        /// <summary>
        /// JournalID
        /// JaaStransactionType field on journal can be set from Account. If the key is set, it is the journal that is preferred for entries ot this account.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string JournalID;
        
        /// <summary>
        /// FixedAccountCount
        /// Number of fixed accounts the account has
        /// </summary>
        public int FixedAccountCount;
        
        /// <summary>
        /// CashDiscount
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string CashDiscount;
    }
}
