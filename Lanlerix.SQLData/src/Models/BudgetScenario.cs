/*
 * Maps a BudgetScenario owned by one Administratie to BudgetScenarios, with Standaard and
 * Vervallen flags. AdministratieId backs the Administratie navigation and is stored in the
 * convention-style column Administratie_AdministratieId.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Lanlerix.SQLData.Models
{
    [Table("BudgetScenarios")]
    public class BudgetScenario
    {
        [Key]
        public long BudgetScenarioId { get; set; }

        public string Code { get; set; }

        public string Omschrijving { get; set; }

        public bool Standaard { get; set; }

        public bool Vervallen { get; set; }

        [Column("Administratie_AdministratieId")]
        [ForeignKey("Administratie")]
        public long AdministratieId { get; set; }

        public virtual Administratie Administratie { get; set; }
    }
}
