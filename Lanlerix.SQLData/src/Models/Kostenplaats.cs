/*
 * Maps a Kostenplaats with Code and Omschrijving to Kostenplaatsen, owned by one Administratie
 * through AdministratieId. The key property and its column are both named KostenplaatId.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Lanlerix.SQLData.Models
{
    [Table("Kostenplaatsen")]
    public class Kostenplaats
    {
        [Key]
        public long KostenplaatId { get; set; }

        public string Code { get; set; }

        public string Omschrijving { get; set; }

        [Column("Administratie_AdministratieId")]
        [ForeignKey("Administratie")]
        public long AdministratieId { get; set; }

        public virtual Administratie Administratie { get; set; }
    }
}
