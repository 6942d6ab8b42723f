/*
 * Maps the Administratie entity to the Administraties table, and per-user access rows to
 * UserAdministraties, through Entity Framework data annotations. An Administratie is the root that
 * Periode, Grootboekrekening, Rubricering, RubriekOmschrijving, Kostenplaats, BudgetScenario,
 * datacontainer links and consolidations hang from. Moederbedrijf and Children make it a
 * self-referencing tree, where a null parent marks a top-level administration. Each access row
 * pairs a user id string with an administration id through a composite key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Lanlerix.SQLData.Attributes;

namespace Lanlerix.SQLData.Models
{
    [Table("Administraties")]
    public class Administratie
    {
        /// <summary>
        /// Creates the child collections empty so a new instance can take child entities before it
        /// is saved; Children is not created here, so it stays null on a fresh instance until
        /// Entity Framework fills it.
        /// </summary>
        public Administratie()
        {
            Periodes = new List<Periode>();
            Grootboek = new List<Grootboekrekening>();
            Rubricering = new List<Rubricering>();
            Rubrieknamen = new List<RubriekOmschrijving>();
            Kostenplaatsen = new List<Kostenplaats>();
            Datacontainerkoppelingen = new List<DatacontainerKoppelingSQL>();
            Budgetscenarios = new List<BudgetScenario>();
            Consolidaties = new List<ConsolidatieSQL>();
        }

        /// <summary>
        /// Identity column: the database assigns the value on insert, and the property holds 0 on a
        /// new entity until SaveChanges writes the generated key back.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public long AdministratieId { get; set; }

        /// <summary>
        /// With AllowEmptyStrings false, a null, empty or whitespace-only description fails
        /// validation when the context saves.
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        public string Omschrijving { get; set; }

        public string Straat { get; set; }

        public string Huisnr { get; set; }

        public string Toevoeging { get; set; }

        public string Postcode { get; set; }

        public string Plaats { get; set; }

        [Index]
        public Guid ? OfflineId { get; set; }

        public int ? Kleur { get; set; }

        public string Logo { get; set; }

        /// <summary>
        /// Nullable so an administration can have no parent; the value lives in a column called
        /// Moederbedrijf, not in one named after the property.
        /// </summary>
        [Column("Moederbedrijf")]
        public long ? Moederbedrijf_Id { get; set; }
        /// <summary>
        /// Ties the parent navigation to Moederbedrijf_Id, so Entity Framework uses that scalar as
        /// the foreign key instead of adding a convention-named column.
        /// </summary>
        [ForeignKey("Moederbedrijf_Id")]
        public virtual Administratie Moederbedrijf { get; set; }

        /// <summary>
        /// Pairs with Moederbedrijf so both ends describe one self-referencing relationship rather
        /// than two separate associations on the same table.
        /// </summary>
        [InverseProperty("Moederbedrijf")]
        public virtual ICollection<Administratie> Children { get; set; }
        public virtual ICollection<Periode> Periodes { get; set; }
        public virtual ICollection<Grootboekrekening> Grootboek { get; set; }
        public virtual ICollection<Rubricering> Rubricering { get; set; }
        public virtual ICollection<RubriekOmschrijving> Rubrieknamen { get; set; }
        public bool Verwijderd { get; set; }

        /// <summary>
        /// Stored as non-Unicode VARCHAR of at most 256 characters; longer values fail StringLength
        /// validation on save.
        /// </summary>
        [Index]
        [Column(TypeName = "VARCHAR")]
        [StringLength(256)]
        public string Handelsnaam { get; set; }

        [Precision(38, 15)]
        public decimal ValutaKoers { get; set; }

        [Precision(38, 15)]
        public decimal BalansKoers { get; set; }

        [Precision(38, 15)]
        public decimal ResultaatKoers { get; set; }

        [Precision(38, 15)]
        public decimal BudgetBalansKoers { get; set; }

        [Precision(38, 15)]
        public decimal BudgetResultaatKoers { get; set; }

        public string Ondernemingsvorm { get; set; }

        public string Provincie { get; set; }

        public string CultuurInformatie { get; set; }

        public int StartPeriode { get; set; }

        public int OndergrensRapportageperiode { get; set; }

        public string Kvknummer { get; set; }

        public string Btwnummer { get; set; }

        public bool Kostenplaatsadministratie { get; set; }

        public string Kostenplaatscode { get; set; }

        public string Kostenplaatsomschrijving { get; set; }

        public string Administratienummer { get; set; }

        public string Gebruikersrechten { get; set; }

        public bool GetallenAfronden { get; set; }

        public string OpmaakRekeningnummer { get; set; }

        public string OpmaakRekeningomschrijving { get; set; }

        public string OpmaakKostenplaatscode { get; set; }
        
        public string OpmaakKostenplaatsomschrijving { get; set; }

        public bool Sbr { get; set; }

        public bool gebruikNaamEersteImportRecordTreeNode { get; set; }

        public bool InloggegevensOnthouden { get; set; }

        /// <summary>
        /// Non-nullable, so it must be set before saving: the default DateTime.MinValue lies
        /// outside the range of the SQL Server datetime type that Entity Framework 6 uses for
        /// DateTime by default.
        /// </summary>
        public DateTime Mutatiedatum { get; set; }

        public string AantalPeriodes { get; set; }

        public string Omschr_Vrije_Tekst { get; set; }

        public string Vrije_Tekst { get; set; }

        public virtual ICollection<Kostenplaats> Kostenplaatsen { get; set; }
        public virtual ICollection<DatacontainerKoppelingSQL> Datacontainerkoppelingen { get; set; }
        public virtual ICollection<BudgetScenario> Budgetscenarios { get; set; }
        public virtual ICollection<ConsolidatieSQL> Consolidaties { get; set; }
    }

    /// <summary>
    /// Grants one user access to one administration; UserId and AdministratieId together form the
    /// key, so a user appears at most once per administration.
    /// </summary>
    [Table("UserAdministraties")]
    public class AdministratieToegang
    {
        /// <summary>
        /// Not virtual, so it is never lazy-loaded and stays null unless loaded explicitly, for
        /// example with Include.
        /// </summary>
        public Administratie Administratie { get; set; }
        /// <summary>
        /// Order 2 makes this the second part of the composite key, after UserId.
        /// </summary>
        [Column("Administratie_AdministratieId", Order = 2)]
        [Key]
        [ForeignKey("Administratie")]
        public long AdministratieId { get; set; }
        [Key]
        [Column(Order = 1)]
        public string UserId { get; set; }
    }
}
