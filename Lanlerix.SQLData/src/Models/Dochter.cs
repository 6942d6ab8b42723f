/*
 * Maps a Dochter row in Dochters, placing one Administratie inside a ConsolidatieSQL with a
 * Volgorde position, a Percentage and a BudgetPercentage. Per-period rates sit in DochterKoersen,
 * and per-Rubriek elimination settings sit in DochterEliminaties.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Lanlerix.SQLData.Attributes;

namespace Lanlerix.SQLData.Models
{
    [Table("Dochters")]
    public class Dochter
    {
        /// <summary>
        /// Creates both collections empty so rates and eliminations can be attached before saving.
        /// </summary>
        public Dochter()
        {
            DochterKoersen = new List<DochterKoers>();
            DochterEliminaties = new List<DochterEliminatie>();
        }

        [Key]
        public long DochterId { get; set; }

        public int Volgorde { get; set; }

        [Precision(38, 15)]
        public decimal Percentage { get; set; }

        [Precision(38, 15)]
        public decimal BudgetPercentage { get; set; }
        

        public virtual ConsolidatieSQL Consolidatie { get; set; }

        public virtual Administratie Administratie { get; set; }

        public virtual ICollection<DochterKoers> DochterKoersen { get; set; }

        public virtual ICollection<DochterEliminatie> DochterEliminaties { get; set; }
    }
}
