/*
 * Mirrors a COM currency record field by field, so it can cross the interop boundary with a fixed
 * layout and with its strings marshaled as BSTRs.
 */
namespace WELRANO
{
    using System.Runtime.InteropServices;

    [Guid("CA9F9FA0-A90C-4A27-90C1-C90DF6E732B3")]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct CurrencyProps
    {
        /// <summary>
        /// Both flags are 16-bit integers rather than bool, so values pass as plain numbers with no
        /// boolean conversion.
        /// </summary>
        public short flgNew;

        public short flgDeleted;

        [MarshalAs(UnmanagedType.BStr)]
        public string sRecordID;

        [MarshalAs(UnmanagedType.BStr)]
        public string CurrencyID;

        [MarshalAs(UnmanagedType.BStr)]
        public string ISOCurrencyID;

        [MarshalAs(UnmanagedType.BStr)]
        public string Description;

        [MarshalAs(UnmanagedType.BStr)]
        public string DecimalsID;

        public double EuroBuyRate;

        public double EuroSellRate;

        public double EuroExchangeRate;

        [MarshalAs(UnmanagedType.BStr)]
        public string EMUTypeID;
    }
}
