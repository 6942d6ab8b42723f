/*
 * Maps a Grootboekrekening owned by one Administratie to Grootboekrekeningen, with its
 * Rekeningtype stored as an integer. With no constructor, Periodesaldi and Rubriceringen are null
 * on a new instance until Entity Framework loads them.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Lanlerix.SQLData.Models
{
    [Table("Grootboekrekeningen")]
    public class Grootboekrekening
    {
        [Key]
        public long GrootboekrekeningId { get; set; }

        /// <summary>
        /// A null, empty or whitespace-only number fails validation on save.
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        public string Rekeningnummer { get; set; }

        public string Omschrijving { get; set; }

        public Rekeningtype Rekeningtype { get; set; }

        [ForeignKey("Administratie")]
        [Column("Administratie_AdministratieId")]
        public long AdministratieId { get; set; }
        
        public virtual Administratie Administratie { get; set; }

        public virtual ICollection<Periodesaldo> Periodesaldi { get; set; }

        public virtual ICollection<Rubricering> Rubriceringen { get; set; }
    }
}
