/*
 * Maps a Rubricering that assigns a Grootboekrekening to a Rubriek within an Administratie.
 * RubriekId and AdministratieId are explicit foreign keys, while Grootboekrekening gets a
 * convention-named key column.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Lanlerix.SQLData.Models
{
    [Table("Rubriceringen")]
    public class Rubricering
    {
        [Key]
        public long RubriceringId { get; set; }

        [ForeignKey("Rubriek")]
        [Column("Rubriek_RubriekId")]
        public long RubriekId { get; set; }

        [ForeignKey("Administratie")]
        [Column("Administratie_AdministratieId")]
        public long AdministratieId { get; set; }

        public virtual Grootboekrekening Grootboekrekening { get; set; }
        public virtual Rubriek Rubriek { get; set; }
        public virtual Administratie Administratie { get; set; }
    }
}
