/*
 * Describes grouped ledger amounts as plain data. A wrapper pairs an array of group rows with a
 * Meta value, and each row ties a book year and period, a ledger account and a cost center to one
 * amount. Properties only read and write their backing fields, so nothing checks ranges or keeps
 * the ids consistent with their descriptions.
 */
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft;
using System.Data.Odbc;

namespace ObriZa.AsperionServices
{
    public class AsperionLedgerGrouped
    {
        private AsperionLedgerGroup[] _data;
        private Meta _meta;

        public AsperionLedgerGroup[] _Data { get => _data; set => _data = value; }
        public Meta _Meta { get => _meta; set => _meta = value; }
    }

    public class AsperionLedgerGroup
    {
        private int bookYear;
        private int bookPeriod;
        private string ledgerAccountId;
        private string ledgerAccountDescription;
        /// <summary>
        /// Held as decimal, so adding amounts keeps exact cents: 0.10 plus 0.20 gives exactly 0.30,
        /// which double would not.
        /// </summary>
        private decimal amount;
        /// <summary>
        /// A free string, so nothing limits it to a balance value or a profit-and-loss value.
        /// </summary>
        private string balanceOrProfitLoss;
        private string costCenterId;
        private string costCenterDescription;

        public int BookYear
        {
            get => bookYear;
            set => bookYear = value;
        }
        public int BookPeriod
        {
            get => bookPeriod;
            set => bookPeriod = value;
        }
        public string LedgerAccountId
        {
            get => ledgerAccountId;
            set => ledgerAccountId = value;
        }
        public string LedgerAccountDescription
        {
            get => ledgerAccountDescription;
            set => ledgerAccountDescription = value;
        }
        public decimal Amount
        {
            get => amount;
            set => amount = value;
        }
        public string BalanceOrProfitLoss
        {
            get => balanceOrProfitLoss;
            set => balanceOrProfitLoss = value;
        }
        public string CostCenterId
        {
            get => costCenterId;
            set => costCenterId = value;
        }
        public string CostCenterDescription
        {
            get => costCenterDescription;
            set => costCenterDescription = value;
        }

    }

}
