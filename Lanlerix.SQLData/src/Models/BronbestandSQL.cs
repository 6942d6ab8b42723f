/*
 * Maps a BronbestandSQL row to Bronbestanden, holding package names and full export paths, each
 * with an operational variant. Periode and BudgetScenario have no foreign key properties, so
 * Entity Framework 6 maps them through convention-named columns.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Lanlerix.SQLData.Models
{
    [Table("Bronbestanden")]
    public class BronbestandSQL
    {
        [Key]
        public long BronbestandId { get; set; }

        public string FinancieelPakket { get; set; }

        public string VolledigPadExportbestand { get; set; }

        public string Administratienaam { get; set; }

        public string FinancieelPakketOperationeel { get; set; }

        public string VolledigPadExportbestandOperationeel { get; set; }

        public virtual Periode Periode { get; set; }

        public virtual BudgetScenario BudgetScenario { get; set; }
    }
}
