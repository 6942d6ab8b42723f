/*
 * Maps a Periode of an Administratie to Periodes, identified by Jaar and Periodenr with an
 * optional date range. It owns BronbestandSQL and Periodesaldo rows, and the constructor creates
 * both collections empty so they can be filled before saving.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Lanlerix.SQLData.Models
{
    [Table("Periodes")]
    public class Periode
    {
        public Periode()
        {
            Bronbestanden = new List<BronbestandSQL>();
            Periodesaldi = new List<Periodesaldo>();
        }

        [Key]
        public long PeriodeId { get; set; }

        public int Jaar { get; set; }

        public int Periodenr { get; set; }

        public string Omschrijving { get; set; }

        /// <summary>
        /// Nullable, so a period may exist without dates; readers must handle null for both ends.
        /// </summary>
        public DateTime ? Begindatum { get; set; }

        public DateTime ? Einddatum { get; set; }

        [Column("Administratie_AdministratieId")]
        [ForeignKey("Administratie")]
        public long AdministratieId { get; set; }

        public virtual Administratie Administratie { get; set; }

        public virtual ICollection<BronbestandSQL> Bronbestanden { get; set; }

        public virtual ICollection<Periodesaldo> Periodesaldi { get; set; }
    }
}
