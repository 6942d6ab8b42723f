/*
 * Maps per-period figures for a Dochter to DochterKoersen: BalansKoers, ResultaatKoers and
 * Percentage, each with a budget counterpart, all marked Precision(38, 15). Each row pairs one
 * Dochter with one Periode through convention-named foreign key columns.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Lanlerix.SQLData.Attributes;

namespace Lanlerix.SQLData.Models
{
    [Table("DochterKoersen")]
    public class DochterKoers
    {
        [Key]
        public long DochterKoersId { get; set; }

        [Precision(38, 15)]
        public decimal BalansKoers { get; set; }

        [Precision(38, 15)]
        public decimal ResultaatKoers { get; set; }

        [Precision(38, 15)]
        public decimal Percentage { get; set; }

        [Precision(38, 15)]
        public decimal BudgetBalansKoers { get; set; }

        [Precision(38, 15)]
        public decimal BudgetResultaatKoers { get; set; }

        [Precision(38, 15)]
        public decimal BudgetPercentage { get; set; }

        public virtual Dochter Dochter { get; set; }

        public virtual Periode Periode { get; set; }
    }
}
