/*
 * Ties a branch, a balance account and a subaccount id to one year-to-date decimal balance.
 */
#region Using Directives
#endregion
namespace ObriZa.Galbemex_Net.Models
{
    class GeneralLedgerBalance
    {
        public Branch Branch { get; set; }

        public BalanceAccount Account { get; set; }

        public string SubaccountId { get; set; }

        public decimal YearToDateBalance { get; set; }
    }
}
