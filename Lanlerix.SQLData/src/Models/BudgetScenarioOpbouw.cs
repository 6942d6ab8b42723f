/*
 * Maps BudgetScenarioOpbouw rows, each linking a BudgetScenario and BudgetJaar to a source:
 * BronAdministratie, BronScenario, BronJaar and a BudgetBron kind, with MutatiePercentages held as
 * a single string.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Lanlerix.SQLData.Models
{
    [Table("BudgetScenarioOpbouw")]
    public class BudgetScenarioOpbouw
    {
        [Key]
        public long BudgetScenarioOpbouwId { get; set; }
        public int BudgetJaar { get; set; }
        /// <summary>
        /// These three navigations are not virtual, so they load only when included explicitly.
        /// </summary>
        public Administratie BronAdministratie { get; set; }
        public BudgetBron BronBudget { get; set; }
        public BudgetScenario BronScenario { get; set; }
        public int BronJaar { get; set; }
        public string MutatiePercentages { get; set; }
        public virtual BudgetScenario BudgetScenario { get; set; }
    }

    /// <summary>
    /// Stored as its integer value, ACTUALS 0 and BUDGET 1, so reordering the members changes what
    /// saved rows mean.
    /// </summary>
    public enum BudgetBron
    {
        ACTUALS, BUDGET
    }
}
