/*
 * Holds one budgeted amount for a single administration, budget scenario, ledger period and class,
 * each link stored both as an id and as a virtual reference property.
 */
#pragma warning disable 1591

namespace Lanlerix.Model
{
    public class Budget
    {
        public long Id { get; set; }
        public long AdministrationId { get; set; }
        public virtual Administration Administration { get; set; }
        public long BudgetScenarioId { get; set; }
        public virtual BudgetScenario BudgetScenario { get; set; }
        public long LedgerPeriodId { get; set; }
        public virtual LedgerPeriod LedgerPeriod { get; set; }
        public long ClassId { get; set; }
        public virtual Class Class { get; set; }
        public decimal BudgetValue { get; set; }
    }
}
