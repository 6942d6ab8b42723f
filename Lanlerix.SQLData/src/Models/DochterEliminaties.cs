/*
 * Holds two elimination entities. DochterEliminatie flags, per Dochter and Rubriek, whether
 * elimination is full. ConsolidatieEliminatie records Debet and Credit amounts per consolidation,
 * Periode, Rubriek and Scenario.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Lanlerix.SQLData.Models
{
    [Table("DochterEliminaties")]
    public class DochterEliminatie
    {
        [Key]
        public long DochterEliminatieId { get; set; }

        public bool VolledigeEliminatie { get; set; }

        public virtual Dochter Dochter { get; set; }

        public virtual Rubriek Rubriek { get; set; }
    }

    [Table("ConsolidatieEliminaties")]
    public class ConsolidatieEliminatie
    {
        [Key]
        public long ConsolidatieEliminatieId { get; set; }

        /// <summary>
        /// Stored as an integer; no Scenario member is 0, so an unset value saves as 0 and matches
        /// none of them.
        /// </summary>
        public Scenario Scenario { get; set; }

        /// <summary>
        /// These amounts carry no Precision attribute, so Entity Framework 6 gives them its default
        /// decimal(18,2) column.
        /// </summary>
        public decimal Debet { get; set; }

        public decimal Credit { get; set; }

        public virtual ConsolidatieSQL Consolidatie { get; set; }

        public virtual Periode Periode { get; set; }

        public virtual Rubriek Rubriek { get; set; }
    }
}
