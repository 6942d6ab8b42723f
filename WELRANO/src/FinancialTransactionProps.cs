/*
 * Carries one financial transaction's fields across COM as a sequential struct with strings as
 * BSTR, so the field order here fixes the unmanaged layout.
 */
#pragma warning disable 1591

namespace WELRANO
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Pack=4 caps field alignment at four bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4), Guid("E9969E0D-62F8-41AD-88D3-BC1F5496C13E")]
    public struct FinancialTransactionProps
    {
        public short flgNew;
        public short flgDeleted;
        [MarshalAs(UnmanagedType.BStr)]
        public string sRecordID;
        public short BalanceEntry;
        public short FiscalYear;
        [MarshalAs(UnmanagedType.BStr)]
        public string JournalID;
        public short PeriodNumber;
        [MarshalAs(UnmanagedType.BStr)]
        public string Description;
        public int TransactionID;
        public DateTime TransactionDate;
    }
}
