/*
 * Maps a DatacontainerKoppelingSQL row that ties an Administratie to two Rubriek rows, Rubriek and
 * TegenRubriek. Because both navigations target the same type, Entity Framework gives each one its
 * own convention-named foreign key column.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Lanlerix.SQLData.Models
{
    [Table("DatacontainerKoppelingen")]
    public class DatacontainerKoppelingSQL
    {
        [Key]
        public long DatacontainerKoppelingId { get; set; }

        [Column("Administratie_AdministratieId")]
        [ForeignKey("Administratie")]
        public long AdministratieId { get; set; }

        public virtual Administratie Administratie { get; set; }

        public virtual Rubriek Rubriek { get; set; }

        public virtual Rubriek TegenRubriek { get; set; }
    }
}
