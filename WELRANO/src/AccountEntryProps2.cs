/*
 * Defines the same interop record as AccountEntryProps with one extra CURRENCY field appended.
 * Every offset up to AssetKey matches that struct, and only the tail differs.
 */
using System;
using System.Runtime.InteropServices;
namespace WELRANO
{
    /// <summary>
    /// Field order, types and the 4-byte packing must match the native record, because any change
    /// moves the offsets of the later fields.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Guid("406166A6-88A0-4DDE-B49F-DDA9D97CE123")]
    public struct AccountEntryProps2
    {
        /// <summary>
        /// IsNew, IsDeleted and the other short flags are 16-bit values rather than .NET bool, so
        /// they are set and tested as numbers.
        /// </summary>
        public short IsNew;
        public short IsDeleted;
        public int FiscalYear;
        public int Period;
        [MarshalAs(UnmanagedType.BStr)]
        public string JournalKey;
        public int JournalTransaction;
        public int JournalLine;
        [MarshalAs(UnmanagedType.BStr)]
        public string AccountKey;
        [MarshalAs(UnmanagedType.BStr)]
        public string CustomerKey;
        [MarshalAs(UnmanagedType.BStr)]
        public string SupplierKey;
        [MarshalAs(UnmanagedType.BStr)]
        public string DocumentKey;
        /// <summary>
        /// With no MarshalAs attribute, this DateTime crosses as an OLE DATE.
        /// </summary>
        public DateTime TransactionDate;
        [MarshalAs(UnmanagedType.BStr)]
        public string JournalSection;
        [MarshalAs(UnmanagedType.BStr)]
        public string Description;
        public short BalanceEntry;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountDebet;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountCredit;
        [MarshalAs(UnmanagedType.BStr)]
        public string CurrencyKey;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountDebetCur;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountCreditCur;
        public double Quantity;
        public AccountEntryTypes AccountEntryType;
        public ClosureLevels NextClosureLevel;
        public short OnLedgerCard;
        [MarshalAs(UnmanagedType.BStr)]
        public string CostUnitKey;
        [MarshalAs(UnmanagedType.BStr)]
        public string VatCodeKey;
        public VatTypes VatType;
        public int TeleBankingBatch;
        [MarshalAs(UnmanagedType.BStr)]
        public string CostCentreKey;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountDebetPreEuro;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountCreditPreEuro;
        public short VatAdjusted;
        [MarshalAs(UnmanagedType.BStr)]
        public string SystemOrigin;
        public int EntryMatchingCode;
        [MarshalAs(UnmanagedType.BStr)]
        public string AssetKey;
        /// <summary>
        /// It is appended last so the layout stays a prefix-compatible extension of
        /// AccountEntryProps. Like the other money fields, it keeps at most four decimal places.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal VatAmountCur;
    }
}
