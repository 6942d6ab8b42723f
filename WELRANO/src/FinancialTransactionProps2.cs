/*
 * Has the same fields, order and packing as FinancialTransactionProps, followed by
 * PreviousBalance, so the shared fields sit at the same offsets in both structs.
 */
#pragma warning disable 1591

namespace WELRANO
{
    using System;
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Pack=4), Guid("6DC40F1C-82A7-4C0B-A3DA-3583937C5FE9")]
    public struct FinancialTransactionProps2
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
        /// <summary>
        /// PreviousBalance crosses as OLE CURRENCY, so only four decimal places are kept.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal PreviousBalance;
    }
}
