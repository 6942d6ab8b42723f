/*
 * Maps a Periodesaldo holding Debet and Credit for a Grootboekrekening in a Periode, tagged with a
 * Scenario. No navigation has a foreign key property, so Entity Framework 6 treats each one as
 * optional.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Lanlerix.SQLData.Models
{
    [Table("Periodesaldi")]
    public class Periodesaldo
    {
        [Key]
        public long PeriodesaldoId { get; set; }
        public decimal Debet { get; set; }
        public decimal Credit { get; set; }
        public Scenario Scenario { get; set; }
        public virtual Periode Periode { get; set; }
        public virtual Grootboekrekening Grootboekrekening { get; set; }
        public virtual Kostenplaats Kostenplaats { get; set; }
        public virtual BudgetScenario BudgetScenario { get; set; }
    }
}
