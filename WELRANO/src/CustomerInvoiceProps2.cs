/*
 * Three record layouts describe the same customer invoice for exchange with COM code, and each is
 * a superset of the one before: the second appends AccountManager and the third then appends
 * DocumentNumber. Every layout is sequential with the same packing, and the shared fields keep the
 * same order and types. As a result, the common prefix sits at the same offsets in all three, and
 * fields can only be added at the end without moving earlier ones. The structs hold data only:
 * callers fill them, and the interop marshaler converts the strings, dates and amounts to their
 * COM forms.
 */
using System;
using System.Runtime.InteropServices;

namespace WELRANO
{
    /// <summary>
    /// Pack = 4 caps alignment at four bytes, so the 8-byte amount, date and double fields may
    /// start on a 4-byte boundary; changing the pack value or reordering any field shifts every
    /// later offset in the marshaled record.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Guid("4D18BFA5-9CAB-408F-8819-1521973C80F9")]
    public struct CustomerInvoiceProps2
    {
        public short flgNew;
        public short flgDeleted;
        public short BalanceEntry;
        public short FiscalYear;
        /// <summary>
        /// BStr marshals the string as a length-prefixed COM BSTR allocated by the system, and a
        /// null string crosses as a null BSTR; the same applies to every string field below.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string JournalID;
        public short PeriodNumber;
        public int TransactionID;
        public int TransactionLineID;
        public int JournalSection;
        [MarshalAs(UnmanagedType.BStr)]
        public string CustomerID;
        [MarshalAs(UnmanagedType.BStr)]
        public string InvoiceID;
        /// <summary>
        /// Inside a marshaled struct a DateTime field becomes an OLE Automation DATE, a double
        /// whose whole part counts days and whose fraction is the time of day, so precision finer
        /// than that double can hold is lost.
        /// </summary>
        public DateTime InvoiceDate;
        public DateTime RebateExpirationDate;
        public DateTime InvoiceExpirationDate;
        [MarshalAs(UnmanagedType.BStr)]
        public string CurrencyID;
        [MarshalAs(UnmanagedType.BStr)]
        public string PaymentConditionID;
        public short DunForPayment;
        [MarshalAs(UnmanagedType.BStr)]
        public string VatScenarioID;
        [MarshalAs(UnmanagedType.BStr)]
        public string VatOnInvoice;
        [MarshalAs(UnmanagedType.BStr)]
        public string VatCodeID;
        [MarshalAs(UnmanagedType.BStr)]
        public string VatAdjusted;
        [MarshalAs(UnmanagedType.BStr)]
        public string State;
        [MarshalAs(UnmanagedType.BStr)]
        public string Reference;
        /// <summary>
        /// Currency marshals the decimal as a COM CURRENCY, a 64-bit integer scaled by 10,000, so
        /// only four decimal places survive; 12.34567 crosses as 123457 units, that is 12.3457, and
        /// a decimal beyond the range of that integer makes the conversion throw an
        /// OverflowException.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountTotal;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountCreditSqueeze;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountRebate;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountVat;
        /// <summary>
        /// The Cur group repeats the first four amounts in the same order, but the CurX group below
        /// orders them credit squeeze, rebate, total, VAT, so code copying between groups must
        /// match fields by name rather than position.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountTotalCur;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountCreditSqueezeCur;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountRebateCur;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountVatCur;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountCreditSqueezeCurX;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountRebateCurX;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountTotalCurX;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountVatCurX;
        [MarshalAs(UnmanagedType.BStr)]
        public string Description;
        /// <summary>
        /// Unlike the amounts, the exchange rate is a plain double with no fixed scale, so it is
        /// not limited to four decimal places.
        /// </summary>
        public double ExchangeRate;
        public short SystemInvoice;
        [MarshalAs(UnmanagedType.BStr)]
        public string AccountManagerID;
    }

    /// <summary>
    /// Matches the previous layout field for field up to AccountManagerID and appends
    /// AccountManager last, so every shared field sits at the same offset as before.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Guid("F89C81D2-525F-4286-8CE3-242B7F3EA06D")]
    public struct CustomerInvoiceProps3
    {
        public short flgNew;
        public short flgDeleted;
        public short BalanceEntry;
        public short FiscalYear;
        [MarshalAs(UnmanagedType.BStr)]
        public string JournalID;
        public short PeriodNumber;
        public int TransactionID;
        public int TransactionLineID;
        public int JournalSection;
        [MarshalAs(UnmanagedType.BStr)]
        public string CustomerID;
        [MarshalAs(UnmanagedType.BStr)]
        public string InvoiceID;
        public DateTime InvoiceDate;
        public DateTime RebateExpirationDate;
        public DateTime InvoiceExpirationDate;
        [MarshalAs(UnmanagedType.BStr)]
        public string CurrencyID;
        [MarshalAs(UnmanagedType.BStr)]
        public string PaymentConditionID;
        public short DunForPayment;
        [MarshalAs(UnmanagedType.BStr)]
        public string VatScenarioID;
        [MarshalAs(UnmanagedType.BStr)]
        public string VatOnInvoice;
        [MarshalAs(UnmanagedType.BStr)]
        public string VatCodeID;
        [MarshalAs(UnmanagedType.BStr)]
        public string VatAdjusted;
        [MarshalAs(UnmanagedType.BStr)]
        public string State;
        [MarshalAs(UnmanagedType.BStr)]
        public string Reference;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountTotal;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountCreditSqueeze;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountRebate;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountVat;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountTotalCur;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountCreditSqueezeCur;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountRebateCur;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountVatCur;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountCreditSqueezeCurX;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountRebateCurX;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountTotalCurX;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountVatCurX;
        [MarshalAs(UnmanagedType.BStr)]
        public string Description;
        public double ExchangeRate;
        public short SystemInvoice;
        [MarshalAs(UnmanagedType.BStr)]
        public string AccountManagerID;
        /// <summary>
        /// Appending this field at the end, rather than inserting it, is what keeps the offsets of
        /// all earlier fields unchanged.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string AccountManager;
    }

    /// <summary>
    /// Extends the previous layout with one trailing integer and changes nothing before it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Guid("CE6E5E18-D431-4301-94A1-E972A3D863E1")]
    public struct CustomerInvoiceProps4
    {
        public short flgNew;
        public short flgDeleted;
        public short BalanceEntry;
        public short FiscalYear;
        [MarshalAs(UnmanagedType.BStr)]
        public string JournalID;
        public short PeriodNumber;
        public int TransactionID;
        public int TransactionLineID;
        public int JournalSection;
        [MarshalAs(UnmanagedType.BStr)]
        public string CustomerID;
        [MarshalAs(UnmanagedType.BStr)]
        public string InvoiceID;
        public DateTime InvoiceDate;
        public DateTime RebateExpirationDate;
        public DateTime InvoiceExpirationDate;
        [MarshalAs(UnmanagedType.BStr)]
        public string CurrencyID;
        [MarshalAs(UnmanagedType.BStr)]
        public string PaymentConditionID;
        public short DunForPayment;
        [MarshalAs(UnmanagedType.BStr)]
        public string VatScenarioID;
        [MarshalAs(UnmanagedType.BStr)]
        public string VatOnInvoice;
        [MarshalAs(UnmanagedType.BStr)]
        public string VatCodeID;
        [MarshalAs(UnmanagedType.BStr)]
        public string VatAdjusted;
        [MarshalAs(UnmanagedType.BStr)]
        public string State;
        [MarshalAs(UnmanagedType.BStr)]
        public string Reference;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountTotal;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountCreditSqueeze;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountRebate;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountVat;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountTotalCur;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountCreditSqueezeCur;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountRebateCur;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountVatCur;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountCreditSqueezeCurX;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountRebateCurX;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountTotalCurX;
        [MarshalAs(UnmanagedType.Currency)]
        public decimal AmountVatCurX;
        [MarshalAs(UnmanagedType.BStr)]
        public string Description;
        public double ExchangeRate;
        public short SystemInvoice;
        [MarshalAs(UnmanagedType.BStr)]
        public string AccountManagerID;
        [MarshalAs(UnmanagedType.BStr)]
        public string AccountManager;
        /// <summary>
        /// Placed after the last BSTR pointer, whose size is 4 bytes in a 32-bit process and 8 in a
        /// 64-bit one, so this offset and the total struct size differ between the two even though
        /// the field order is fixed.
        /// </summary>
        public int DocumentNumber;
    }
}
