/*
 * Entity Framework 6 schema migration: Up moves the database forward and Down moves it back. Up
 * replaces the direct link from Periodesaldi to Administraties with links to a budget scenario and
 * a cost centre. It also creates ten tables that reference Administraties, Rubrieken and Periodes,
 * and adds columns to four existing tables. The builder calls are collected and run in the order
 * written. So every referenced table exists before a key points at it, and every constraint is
 * removed before the column or table it depends on. Down undoes the same steps in reverse
 * dependency order and restores the old Periodesaldi column, index and foreign key.
 */
namespace Lanlerix.SQLData.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class LanlerixSQL : DbMigration
    {
        /// <summary>
        /// Applies the schema changes. The steps fall into four groups in a fixed order: detach the
        /// old Periodesaldi link, create tables with parents before children, add columns, then
        /// index and constrain the new key columns.
        /// </summary>
        public override void Up()
        {
            // The constraint is found by EF's default naming built from the table, column and
            // principal table. It must have been created under that name, or this step fails. It
            // has to be dropped before the index and the column below, because SQL Server refuses
            // to drop a column that a constraint still references.
            DropForeignKey("dbo.Periodesaldi", "Administratie_AdministratieId", "dbo.Administraties");
            // Removes the index on the column that is dropped at the end of Up. The column cannot
            // be dropped while this index still covers it.
            DropIndex("dbo.Periodesaldi", new[] { "Administratie_AdministratieId" });
            // Created first because Bronbestanden, BudgetScenarioOpbouw and the new Periodesaldi
            // key all reference it. Each scenario must belong to an Administratie, so the key is
            // non-nullable. With cascade delete, removing an Administratie also removes its
            // scenarios.
            CreateTable(
                "dbo.BudgetScenarios",
                c => new
                    {
                        BudgetScenarioId = c.Long(nullable: false, identity: true),
                        Naam = c.String(),
                        Omschrijving = c.String(),
                        CodeBudgetscenario = c.Boolean(nullable: false),
                        CodePrognosescenario = c.Boolean(nullable: false),
                        Administratie_AdministratieId = c.Long(nullable: false),
                    })
                .PrimaryKey(t => t.BudgetScenarioId)
                .ForeignKey("dbo.Administraties", t => t.Administratie_AdministratieId, cascadeDelete: true)
                .Index(t => t.Administratie_AdministratieId);
            
            // Created before Dochters and ConsolidatieEliminaties, which reference it. The
            // Administratie key is nullable and has no cascade. An Administratie that still has
            // rows here cannot be deleted until those rows are removed or their key is cleared.
            CreateTable(
                "dbo.Consolidaties",
                c => new
                    {
                        ConsolidatieId = c.Long(nullable: false, identity: true),
                        Naam = c.String(),
                        Omschrijving = c.String(),
                        Datum = c.Boolean(nullable: false),
                        Administratie_AdministratieId = c.Long(),
                    })
                .PrimaryKey(t => t.ConsolidatieId)
                .ForeignKey("dbo.Administraties", t => t.Administratie_AdministratieId)
                .Index(t => t.Administratie_AdministratieId);
            
            // Links an Administratie to a Consolidatie, with both keys nullable. Percentage is
            // decimal(18,2), so it keeps two decimals: 33.333 cannot be stored exactly and only
            // 33.33-level precision survives. Neither key cascades, so deleting a referenced
            // Administratie or Consolidatie fails while rows here still point at it.
            CreateTable(
                "dbo.Dochters",
                c => new
                    {
                        DochterId = c.Long(nullable: false, identity: true),
                        Sortering = c.Int(nullable: false),
                        Percentage = c.Decimal(nullable: false, precision: 18, scale: 2),
                        Administratie_AdministratieId = c.Long(),
                        Consolidatie_ConsolidatieId = c.Long(),
                    })
                .PrimaryKey(t => t.DochterId)
                .ForeignKey("dbo.Administraties", t => t.Administratie_AdministratieId)
                .ForeignKey("dbo.Consolidaties", t => t.Consolidatie_ConsolidatieId)
                .Index(t => t.Administratie_AdministratieId)
                .Index(t => t.Consolidatie_ConsolidatieId);
            
            // Depends on both Dochters and Rubrieken, so it must come after Dochters. Both keys
            // are nullable and non-cascading. A Dochter with elimination rows cannot be deleted
            // until those rows go.
            CreateTable(
                "dbo.DochterEliminaties",
                c => new
                    {
                        DochterEliminatieId = c.Long(nullable: false, identity: true),
                        Elimineren = c.Boolean(nullable: false),
                        Dochter_DochterId = c.Long(),
                        Rubriek_RubriekId = c.Long(),
                    })
                .PrimaryKey(t => t.DochterEliminatieId)
                .ForeignKey("dbo.Dochters", t => t.Dochter_DochterId)
                .ForeignKey("dbo.Rubrieken", t => t.Rubriek_RubriekId)
                .Index(t => t.Dochter_DochterId)
                .Index(t => t.Rubriek_RubriekId);
            
            // Parent table for the new Periodesaldi cost centre key, so it must exist before the
            // foreign key added near the end of Up. The key column is spelled KostenplaatId, and
            // every later reference repeats that exact spelling. Rows cascade away with their
            // Administratie.
            CreateTable(
                "dbo.Kostenplaatsen",
                c => new
                    {
                        KostenplaatId = c.Long(nullable: false, identity: true),
                        Code = c.String(),
                        Omschrijving = c.String(),
                        Administratie_AdministratieId = c.Long(nullable: false),
                    })
                .PrimaryKey(t => t.KostenplaatId)
                .ForeignKey("dbo.Administraties", t => t.Administratie_AdministratieId, cascadeDelete: true)
                .Index(t => t.Administratie_AdministratieId);
            
            // Created after BudgetScenarios because it references that table. A row may point at a
            // scenario, a period, both or neither, since both keys are nullable.
            CreateTable(
                "dbo.Bronbestanden",
                c => new
                    {
                        BronbestandId = c.Long(nullable: false, identity: true),
                        Naam = c.String(),
                        TypeBestand = c.String(),
                        ContentType = c.String(),
                        BudgetScenario_BudgetScenarioId = c.Long(),
                        Periode_PeriodeId = c.Long(),
                    })
                .PrimaryKey(t => t.BronbestandId)
                .ForeignKey("dbo.BudgetScenarios", t => t.BudgetScenario_BudgetScenarioId)
                .ForeignKey("dbo.Periodes", t => t.Periode_PeriodeId)
                .Index(t => t.BudgetScenario_BudgetScenarioId)
                .Index(t => t.Periode_PeriodeId);
            
            // Holds rates per Dochter and Periode. BalansKoers and WinstVerliesKoers are
            // decimal(18,2), so a rate such as 1.0987 cannot be stored at full precision and only
            // two decimal places remain.
            CreateTable(
                "dbo.DochterKoersen",
                c => new
                    {
                        DochterKoersId = c.Long(nullable: false, identity: true),
                        BalansKoers = c.Decimal(nullable: false, precision: 18, scale: 2),
                        WinstVerliesKoers = c.Decimal(nullable: false, precision: 18, scale: 2),
                        Dochter_DochterId = c.Long(),
                        Periode_PeriodeId = c.Long(),
                    })
                .PrimaryKey(t => t.DochterKoersId)
                .ForeignKey("dbo.Dochters", t => t.Dochter_DochterId)
                .ForeignKey("dbo.Periodes", t => t.Periode_PeriodeId)
                .Index(t => t.Dochter_DochterId)
                .Index(t => t.Periode_PeriodeId);
            
            // References Rubrieken twice, once through Rubriek and once through TegenRubriek. Each
            // reference gets its own column, index and constraint. Only the Administratie link
            // cascades; a Rubriek used on either side blocks its own deletion.
            CreateTable(
                "dbo.DatacontainerKoppelingen",
                c => new
                    {
                        DatacontainerKoppelingId = c.Long(nullable: false, identity: true),
                        Administratie_AdministratieId = c.Long(nullable: false),
                        Rubriek_RubriekId = c.Long(),
                        TegenRubriek_RubriekId = c.Long(),
                    })
                .PrimaryKey(t => t.DatacontainerKoppelingId)
                .ForeignKey("dbo.Administraties", t => t.Administratie_AdministratieId, cascadeDelete: true)
                .ForeignKey("dbo.Rubrieken", t => t.Rubriek_RubriekId)
                .ForeignKey("dbo.Rubrieken", t => t.TegenRubriek_RubriekId)
                .Index(t => t.Administratie_AdministratieId)
                .Index(t => t.Rubriek_RubriekId)
                .Index(t => t.TegenRubriek_RubriekId);
            
            // Two keys point at BudgetScenarios, and one points at Administraties, which already
            // cascades into BudgetScenarios. Cascade is off on all three. Turning it on would give
            // SQL Server several cascade paths into this table, and it rejects such a schema. The
            // three percentages are whole numbers, so a value of 12.5 cannot be stored.
            CreateTable(
                "dbo.BudgetScenarioOpbouw",
                c => new
                    {
                        BudgetScenarioOpbouwId = c.Long(nullable: false, identity: true),
                        PercentageProDochter = c.Int(nullable: false),
                        PercentageGroep = c.Int(nullable: false),
                        PercentageSynergie = c.Int(nullable: false),
                        TypeBron = c.String(),
                        BronAdministratie_AdministratieId = c.Long(),
                        BronScenario_BudgetScenarioId = c.Long(),
                        BudgetScenario_BudgetScenarioId = c.Long(),
                    })
                .PrimaryKey(t => t.BudgetScenarioOpbouwId)
                .ForeignKey("dbo.Administraties", t => t.BronAdministratie_AdministratieId)
                .ForeignKey("dbo.BudgetScenarios", t => t.BronScenario_BudgetScenarioId)
                .ForeignKey("dbo.BudgetScenarios", t => t.BudgetScenario_BudgetScenarioId)
                .Index(t => t.BronAdministratie_AdministratieId)
                .Index(t => t.BronScenario_BudgetScenarioId)
                .Index(t => t.BudgetScenario_BudgetScenarioId);
            
            // Created last of the new tables because it needs Consolidaties, Periodes and
            // Rubrieken to exist. Bedrag and BankTransactieRegel are both decimal(18,2) and
            // non-nullable, so every row must supply both.
            CreateTable(
                "dbo.ConsolidatieEliminaties",
                c => new
                    {
                        ConsolidatieEliminatieId = c.Long(nullable: false, identity: true),
                        Sortering = c.Int(nullable: false),
                        Bedrag = c.Decimal(nullable: false, precision: 18, scale: 2),
                        BankTransactieRegel = c.Decimal(nullable: false, precision: 18, scale: 2),
                        Consolidatie_ConsolidatieId = c.Long(),
                        Periode_PeriodeId = c.Long(),
                        Rubriek_RubriekId = c.Long(),
                    })
                .PrimaryKey(t => t.ConsolidatieEliminatieId)
                .ForeignKey("dbo.Consolidaties", t => t.Consolidatie_ConsolidatieId)
                .ForeignKey("dbo.Periodes", t => t.Periode_PeriodeId)
                .ForeignKey("dbo.Rubrieken", t => t.Rubriek_RubriekId)
                .Index(t => t.Consolidatie_ConsolidatieId)
                .Index(t => t.Periode_PeriodeId)
                .Index(t => t.Rubriek_RubriekId);
            
            // Moederbedrijf is a nullable self-reference to another Administratie. Its index and
            // foreign key are added further down, once the column exists.
            AddColumn("dbo.Administraties", "Moederbedrijf", c => c.Long());
            AddColumn("dbo.Administraties", "Handelsnaam", c => c.String());
            // The three rate columns are non-nullable decimal(18,2) and are added to a table that
            // may already hold rows. Down removes them in the reverse order.
            AddColumn("dbo.Administraties", "ValutaKoers", c => c.Decimal(nullable: false, precision: 18, scale: 2));
            AddColumn("dbo.Administraties", "BalansKoers", c => c.Decimal(nullable: false, precision: 18, scale: 2));
            AddColumn("dbo.Administraties", "ResultaatKoers", c => c.Decimal(nullable: false, precision: 18, scale: 2));
            AddColumn("dbo.Administraties", "Ondernemingsvorm", c => c.String());
            AddColumn("dbo.Administraties", "Provincie", c => c.String());
            AddColumn("dbo.Administraties", "CultuurInformatie", c => c.String());
            // StartPeriode and OndergrensRapportageperiode are non-nullable integers. Every
            // existing and new Administratie row must carry a value for them.
            AddColumn("dbo.Administraties", "StartPeriode", c => c.Int(nullable: false));
            AddColumn("dbo.Administraties", "OndergrensRapportageperiode", c => c.Int(nullable: false));
            AddColumn("dbo.Administraties", "Kvknummer", c => c.String());
            AddColumn("dbo.Administraties", "Btwnummer", c => c.String());
            // Non-nullable flag. The matching Kostenplaatscode and Kostenplaatsomschrijving
            // columns that follow are nullable strings.
            AddColumn("dbo.Administraties", "Kostenplaatsadministratie", c => c.Boolean(nullable: false));
            AddColumn("dbo.Administraties", "Kostenplaatscode", c => c.String());
            AddColumn("dbo.Administraties", "Kostenplaatsomschrijving", c => c.String());
            AddColumn("dbo.Administraties", "Administratienummer", c => c.String());
            AddColumn("dbo.Administraties", "Gebruikersrechten", c => c.String());
            AddColumn("dbo.Administraties", "GetallenAfronden", c => c.Boolean(nullable: false));
            AddColumn("dbo.Administraties", "OpmaakRekeningnummer", c => c.String());
            AddColumn("dbo.Administraties", "OpmaakRekeningomschrijving", c => c.String());
            AddColumn("dbo.Administraties", "OpmaakKostenplaatscode", c => c.String());
            AddColumn("dbo.Administraties", "OpmaakKostenplaatsomschrijving", c => c.String());
            AddColumn("dbo.Administraties", "Sbr", c => c.Boolean(nullable: false));
            AddColumn("dbo.Administraties", "DepClassificatie", c => c.String());
            AddColumn("dbo.Administraties", "DepSbicode", c => c.String());
            AddColumn("dbo.Administraties", "DepSoortContactpersoon", c => c.String());
            AddColumn("dbo.Administraties", "DepVoornamen", c => c.String());
            AddColumn("dbo.Administraties", "DepAchternaam", c => c.String());
            AddColumn("dbo.Administraties", "DepNaamOrganistatie", c => c.String());
            AddColumn("dbo.Administraties", "DepTelefoonnummer", c => c.String());
            AddColumn("dbo.Administraties", "RappStatutaireNaam", c => c.String());
            AddColumn("dbo.Administraties", "DepEmailAdres", c => c.String());
            AddColumn("dbo.Administraties", "RappRechtsvorm", c => c.String());
            AddColumn("dbo.Administraties", "RappHandelsnaam", c => c.String());
            AddColumn("dbo.Administraties", "RappAlternatief", c => c.String());
            AddColumn("dbo.Administraties", "RappLocatieomschrijving", c => c.String());
            AddColumn("dbo.Administraties", "RappStraatnaam", c => c.String());
            AddColumn("dbo.Administraties", "RappHuisnummer", c => c.String());
            AddColumn("dbo.Administraties", "RappToevoeging", c => c.String());
            AddColumn("dbo.Administraties", "RappPostbus", c => c.String());
            AddColumn("dbo.Administraties", "RappPostcode", c => c.String());
            AddColumn("dbo.Administraties", "RappVestigingsplaats", c => c.String());
            AddColumn("dbo.Administraties", "RappRegio", c => c.String());
            AddColumn("dbo.Administraties", "RappLandnaam", c => c.String());
            // The column name keeps its lowercase first letter. Down drops it under exactly this
            // name, so both spellings must stay in step.
            AddColumn("dbo.Administraties", "gebruikNaamEersteImportRecordTreeNode", c => c.Boolean(nullable: false));
            AddColumn("dbo.Administraties", "AantalPeriodes", c => c.String());
            AddColumn("dbo.Administraties", "Omschr_Vrije_Tekst", c => c.String());
            AddColumn("dbo.Administraties", "Vrije_Tekst", c => c.String());
            // Non-nullable integer added to an existing table. Down removes it again with
            // DropColumn.
            AddColumn("dbo.Grootboekrekeningen", "Rekeningtype", c => c.Int(nullable: false));
            // New nullable key columns that take over from the Administratie link on Periodesaldi.
            // Existing rows get no value here; this method copies nothing from the old column into
            // these.
            AddColumn("dbo.Periodesaldi", "BudgetScenario_BudgetScenarioId", c => c.Long());
            AddColumn("dbo.Periodesaldi", "Kostenplaats_KostenplaatId", c => c.Long());
            // Maatwerk and Verbergen are non-nullable flags. Sortering is a non-nullable long,
            // unlike the int Sortering columns in Dochters and ConsolidatieEliminaties.
            AddColumn("dbo.Rubrieken", "Maatwerk", c => c.Boolean(nullable: false));
            AddColumn("dbo.Rubrieken", "Verbergen", c => c.Boolean(nullable: false));
            AddColumn("dbo.Rubrieken", "Sortering", c => c.Long(nullable: false));
            // Indexes on the columns just added. They must follow the AddColumn calls and use the
            // default names that Down's DropIndex calls resolve.
            CreateIndex("dbo.Administraties", "Moederbedrijf");
            CreateIndex("dbo.Periodesaldi", "BudgetScenario_BudgetScenarioId");
            CreateIndex("dbo.Periodesaldi", "Kostenplaats_KostenplaatId");
            // Self-referencing key without cascade. An Administratie named as Moederbedrijf by
            // another row cannot be deleted while that reference remains.
            AddForeignKey("dbo.Administraties", "Moederbedrijf", "dbo.Administraties", "AdministratieId");
            // Only valid after BudgetScenarios has been created above. Existing Periodesaldi rows
            // pass the check because their new column is empty.
            AddForeignKey("dbo.Periodesaldi", "BudgetScenario_BudgetScenarioId", "dbo.BudgetScenarios", "BudgetScenarioId");
            AddForeignKey("dbo.Periodesaldi", "Kostenplaats_KostenplaatId", "dbo.Kostenplaatsen", "KostenplaatId");
            // Last step, after its constraint and index were removed at the start of Up. Values in
            // this column are discarded when it is dropped.
            DropColumn("dbo.Periodesaldi", "Administratie_AdministratieId");
        }
        
        /// <summary>
        /// Reverts Up. First it drops every new constraint, then every new index, then the added
        /// columns, then the new tables, and it restores the old Periodesaldi link last.
        /// </summary>
        public override void Down()
        {
            // Re-added first as a nullable long, because rows already exist. The values removed by
            // Up are not restored, so every row gets an empty link.
            AddColumn("dbo.Periodesaldi", "Administratie_AdministratieId", c => c.Long());
            // All foreign keys that Up created are dropped before any table or column. A table
            // referenced by another table's constraint cannot be dropped, and a column under a
            // constraint cannot be removed.
            DropForeignKey("dbo.ConsolidatieEliminaties", "Rubriek_RubriekId", "dbo.Rubrieken");
            DropForeignKey("dbo.ConsolidatieEliminaties", "Periode_PeriodeId", "dbo.Periodes");
            DropForeignKey("dbo.ConsolidatieEliminaties", "Consolidatie_ConsolidatieId", "dbo.Consolidaties");
            DropForeignKey("dbo.BudgetScenarioOpbouw", "BudgetScenario_BudgetScenarioId", "dbo.BudgetScenarios");
            DropForeignKey("dbo.BudgetScenarioOpbouw", "BronScenario_BudgetScenarioId", "dbo.BudgetScenarios");
            DropForeignKey("dbo.BudgetScenarioOpbouw", "BronAdministratie_AdministratieId", "dbo.Administraties");
            DropForeignKey("dbo.DatacontainerKoppelingen", "TegenRubriek_RubriekId", "dbo.Rubrieken");
            DropForeignKey("dbo.DatacontainerKoppelingen", "Rubriek_RubriekId", "dbo.Rubrieken");
            DropForeignKey("dbo.DatacontainerKoppelingen", "Administratie_AdministratieId", "dbo.Administraties");
            DropForeignKey("dbo.DochterKoersen", "Periode_PeriodeId", "dbo.Periodes");
            DropForeignKey("dbo.DochterKoersen", "Dochter_DochterId", "dbo.Dochters");
            DropForeignKey("dbo.DochterEliminaties", "Rubriek_RubriekId", "dbo.Rubrieken");
            DropForeignKey("dbo.Bronbestanden", "Periode_PeriodeId", "dbo.Periodes");
            DropForeignKey("dbo.Bronbestanden", "BudgetScenario_BudgetScenarioId", "dbo.BudgetScenarios");
            DropForeignKey("dbo.Periodesaldi", "Kostenplaats_KostenplaatId", "dbo.Kostenplaatsen");
            DropForeignKey("dbo.Kostenplaatsen", "Administratie_AdministratieId", "dbo.Administraties");
            DropForeignKey("dbo.Periodesaldi", "BudgetScenario_BudgetScenarioId", "dbo.BudgetScenarios");
            DropForeignKey("dbo.DochterEliminaties", "Dochter_DochterId", "dbo.Dochters");
            // Consolidaties and Administraties can only be dropped once these links from Dochters
            // are gone. They are cleared here along with the other links into the parents.
            DropForeignKey("dbo.Dochters", "Consolidatie_ConsolidatieId", "dbo.Consolidaties");
            DropForeignKey("dbo.Dochters", "Administratie_AdministratieId", "dbo.Administraties");
            DropForeignKey("dbo.Consolidaties", "Administratie_AdministratieId", "dbo.Administraties");
            // Drops the self-reference on Administraties so that its index and the Moederbedrijf
            // column can be removed below.
            DropForeignKey("dbo.Administraties", "Moederbedrijf", "dbo.Administraties");
            DropForeignKey("dbo.BudgetScenarios", "Administratie_AdministratieId", "dbo.Administraties");
            // Indexes are removed by column list. EF derives the same default names that the Index
            // and CreateIndex calls produced in Up.
            DropIndex("dbo.ConsolidatieEliminaties", new[] { "Rubriek_RubriekId" });
            DropIndex("dbo.ConsolidatieEliminaties", new[] { "Periode_PeriodeId" });
            DropIndex("dbo.ConsolidatieEliminaties", new[] { "Consolidatie_ConsolidatieId" });
            DropIndex("dbo.BudgetScenarioOpbouw", new[] { "BudgetScenario_BudgetScenarioId" });
            DropIndex("dbo.BudgetScenarioOpbouw", new[] { "BronScenario_BudgetScenarioId" });
            DropIndex("dbo.BudgetScenarioOpbouw", new[] { "BronAdministratie_AdministratieId" });
            DropIndex("dbo.DatacontainerKoppelingen", new[] { "TegenRubriek_RubriekId" });
            DropIndex("dbo.DatacontainerKoppelingen", new[] { "Rubriek_RubriekId" });
            DropIndex("dbo.DatacontainerKoppelingen", new[] { "Administratie_AdministratieId" });
            DropIndex("dbo.DochterKoersen", new[] { "Periode_PeriodeId" });
            DropIndex("dbo.DochterKoersen", new[] { "Dochter_DochterId" });
            DropIndex("dbo.Bronbestanden", new[] { "Periode_PeriodeId" });
            DropIndex("dbo.Bronbestanden", new[] { "BudgetScenario_BudgetScenarioId" });
            DropIndex("dbo.Kostenplaatsen", new[] { "Administratie_AdministratieId" });
            DropIndex("dbo.Periodesaldi", new[] { "Kostenplaats_KostenplaatId" });
            DropIndex("dbo.Periodesaldi", new[] { "BudgetScenario_BudgetScenarioId" });
            DropIndex("dbo.DochterEliminaties", new[] { "Rubriek_RubriekId" });
            DropIndex("dbo.DochterEliminaties", new[] { "Dochter_DochterId" });
            DropIndex("dbo.Dochters", new[] { "Consolidatie_ConsolidatieId" });
            DropIndex("dbo.Dochters", new[] { "Administratie_AdministratieId" });
            DropIndex("dbo.Consolidaties", new[] { "Administratie_AdministratieId" });
            DropIndex("dbo.BudgetScenarios", new[] { "Administratie_AdministratieId" });
            DropIndex("dbo.Administraties", new[] { "Moederbedrijf" });
            // Columns are dropped in the reverse of the order Up added them. This is possible now
            // that no index or constraint covers them.
            DropColumn("dbo.Rubrieken", "Sortering");
            DropColumn("dbo.Rubrieken", "Verbergen");
            DropColumn("dbo.Rubrieken", "Maatwerk");
            DropColumn("dbo.Periodesaldi", "Kostenplaats_KostenplaatId");
            DropColumn("dbo.Periodesaldi", "BudgetScenario_BudgetScenarioId");
            DropColumn("dbo.Grootboekrekeningen", "Rekeningtype");
            DropColumn("dbo.Administraties", "Vrije_Tekst");
            DropColumn("dbo.Administraties", "Omschr_Vrije_Tekst");
            DropColumn("dbo.Administraties", "AantalPeriodes");
            DropColumn("dbo.Administraties", "gebruikNaamEersteImportRecordTreeNode");
            DropColumn("dbo.Administraties", "RappLandnaam");
            DropColumn("dbo.Administraties", "RappRegio");
            DropColumn("dbo.Administraties", "RappVestigingsplaats");
            DropColumn("dbo.Administraties", "RappPostcode");
            DropColumn("dbo.Administraties", "RappPostbus");
            DropColumn("dbo.Administraties", "RappToevoeging");
            DropColumn("dbo.Administraties", "RappHuisnummer");
            DropColumn("dbo.Administraties", "RappStraatnaam");
            DropColumn("dbo.Administraties", "RappLocatieomschrijving");
            DropColumn("dbo.Administraties", "RappAlternatief");
            DropColumn("dbo.Administraties", "RappHandelsnaam");
            DropColumn("dbo.Administraties", "RappRechtsvorm");
            DropColumn("dbo.Administraties", "DepEmailAdres");
            DropColumn("dbo.Administraties", "RappStatutaireNaam");
            DropColumn("dbo.Administraties", "DepTelefoonnummer");
            DropColumn("dbo.Administraties", "DepNaamOrganistatie");
            DropColumn("dbo.Administraties", "DepAchternaam");
            DropColumn("dbo.Administraties", "DepVoornamen");
            DropColumn("dbo.Administraties", "DepSoortContactpersoon");
            DropColumn("dbo.Administraties", "DepSbicode");
            DropColumn("dbo.Administraties", "DepClassificatie");
            DropColumn("dbo.Administraties", "Sbr");
            DropColumn("dbo.Administraties", "OpmaakKostenplaatsomschrijving");
            DropColumn("dbo.Administraties", "OpmaakKostenplaatscode");
            DropColumn("dbo.Administraties", "OpmaakRekeningomschrijving");
            DropColumn("dbo.Administraties", "OpmaakRekeningnummer");
            DropColumn("dbo.Administraties", "GetallenAfronden");
            DropColumn("dbo.Administraties", "Gebruikersrechten");
            DropColumn("dbo.Administraties", "Administratienummer");
            DropColumn("dbo.Administraties", "Kostenplaatsomschrijving");
            DropColumn("dbo.Administraties", "Kostenplaatscode");
            DropColumn("dbo.Administraties", "Kostenplaatsadministratie");
            DropColumn("dbo.Administraties", "Btwnummer");
            DropColumn("dbo.Administraties", "Kvknummer");
            DropColumn("dbo.Administraties", "OndergrensRapportageperiode");
            DropColumn("dbo.Administraties", "StartPeriode");
            DropColumn("dbo.Administraties", "CultuurInformatie");
            DropColumn("dbo.Administraties", "Provincie");
            DropColumn("dbo.Administraties", "Ondernemingsvorm");
            DropColumn("dbo.Administraties", "ResultaatKoers");
            DropColumn("dbo.Administraties", "BalansKoers");
            DropColumn("dbo.Administraties", "ValutaKoers");
            DropColumn("dbo.Administraties", "Handelsnaam");
            DropColumn("dbo.Administraties", "Moederbedrijf");
            // Tables are dropped children first. ConsolidatieEliminaties and BudgetScenarioOpbouw
            // go before the tables they point to.
            DropTable("dbo.ConsolidatieEliminaties");
            DropTable("dbo.BudgetScenarioOpbouw");
            DropTable("dbo.DatacontainerKoppelingen");
            DropTable("dbo.DochterKoersen");
            DropTable("dbo.Bronbestanden");
            DropTable("dbo.Kostenplaatsen");
            DropTable("dbo.DochterEliminaties");
            // Dochters can only be dropped after DochterEliminaties and DochterKoersen, and
            // Consolidaties only after Dochters.
            DropTable("dbo.Dochters");
            DropTable("dbo.Consolidaties");
            // Dropped last of the new tables because Bronbestanden, BudgetScenarioOpbouw and
            // Periodesaldi referenced it.
            DropTable("dbo.BudgetScenarios");
            // Restores the index and then the constraint that Up removed at its start. The
            // constraint comes last, after the column and index exist again.
            CreateIndex("dbo.Periodesaldi", "Administratie_AdministratieId");
            // The restored column is empty, so no existing row can violate this constraint when it
            // is added.
            AddForeignKey("dbo.Periodesaldi", "Administratie_AdministratieId", "dbo.Administraties", "AdministratieId");
        }
    }
}
