/*
 * Maps Rubriek descriptions per administration to RubriekOmschrijvingen. The composite key,
 * AdministratieId first and then RubriekId, each also a foreign key, allows one Omschrijving per
 * Rubriek per Administratie.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Lanlerix.SQLData.Models
{
    [Table("RubriekOmschrijvingen")]
    public class RubriekOmschrijving
    {
        [Key]
        [ForeignKey("Administratie")]
        [Column(Order = 0)]
        public long AdministratieId { get; set; }
        [Key]
        [ForeignKey("Rubriek")]
        [Column(Order = 1)]
        public long RubriekId { get; set; }

        public virtual Administratie Administratie { get; set; }
        public virtual Rubriek Rubriek { get; set; }
        public string Omschrijving { get; set; }
    }
}
