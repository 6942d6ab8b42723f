/*
 * Defines a record that mirrors a native account entry for COM interop, marshalled field by field
 * in declaration order. Every string crosses as a BSTR and every money field as an OLE CURRENCY.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRANO
{
    [Guid("5A088022-39D1-4FCE-A731-9899D3CB1392")]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct AccountEntryProps
    {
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
        /// A DateTime field with no MarshalAs attribute is marshalled as an OLE DATE, which is an
        /// 8-byte double.
        /// </summary>
        public DateTime TransactionDate;
        [MarshalAs(UnmanagedType.BStr)]
        public string JournalSection;
        [MarshalAs(UnmanagedType.BStr)]
        public string Description;
        public short BalanceEntry;
        /// <summary>
        /// CURRENCY is a 64-bit integer scaled by 10,000, so an amount keeps at most four decimal
        /// places, and a decimal outside that range cannot be converted.
        /// </summary>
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
    }
}
