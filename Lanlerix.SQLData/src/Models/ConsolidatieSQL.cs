/*
 * Maps a ConsolidatieSQL to Consolidaties. It belongs to one Administratie and owns Dochter rows
 * and ConsolidatieEliminatie rows, while Verwijderd is a stored flag that is separate from
 * removing the row itself.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Lanlerix.SQLData.Models
{
    [Table("Consolidaties")]
    public class ConsolidatieSQL
    {
        /// <summary>
        /// Starts both child collections empty so Dochters and eliminations can be added before the
        /// first save.
        /// </summary>
        public ConsolidatieSQL()
        {
            Dochters = new List<Dochter>();
            ConsolidatieEliminaties = new List<ConsolidatieEliminatie>();
        }

        /// <summary>
        /// The database assigns this key on insert.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        public long ConsolidatieId { get; set; }

        public string ConsolidatieNaam { get; set; }

        public string OvernemenOmschrVanKlant { get; set; }

        public bool Verwijderd { get; set; }

        public virtual Administratie Administratie { get; set; }

        public virtual ICollection<Dochter> Dochters { get; set; }

        public virtual ICollection<ConsolidatieEliminatie> ConsolidatieEliminaties { get; set; }
    }
}
