/*
 * Holds an account's number and description as strings, with no logic.
 */
#region Using Directives
#endregion
namespace ObriZa.Galbemex_Net.Models {
    public class BalanceAccount {

        public string Number { get; set; }

        public string Description { get; set; }
    }
}
