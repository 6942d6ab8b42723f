namespace Lanlerix.SQLData.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class Initial : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Initial));
        
        string IMigrationMetadata.Id
        {
            get { return "201504221451293_Initial"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        public override void Up()
        {
            CreateTable(
                "dbo.Administraties",
                c => new
                    {
                        AdministratieId = c.Long(nullable: false, identity: true),
                        Administratiecode = c.String(nullable: false),
                        Naam = c.String(),
                        Adres = c.String(),
                        Postcode = c.String(),
                        Plaats = c.String(),
                        Telefoon = c.String(),
                        Status = c.Guid(),
                    })
                .PrimaryKey(t => t.AdministratieId);
            
            CreateTable(
                "dbo.Grootboekrekeningen",
                c => new
                    {
                        GrootboekrekeningId = c.Long(nullable: false, identity: true),
                        Grootboekcode = c.String(nullable: false),
                        Omschrijving = c.String(),
                        Administratie_AdministratieId = c.Long(nullable: false),
                    })
                .PrimaryKey(t => t.GrootboekrekeningId)
                .ForeignKey("dbo.Administraties", t => t.Administratie_AdministratieId, cascadeDelete: true)
                .Index(t => t.Administratie_AdministratieId);
            
            CreateTable(
                "dbo.Periodesaldi",
                c => new
                    {
                        PeriodesaldoId = c.Long(nullable: false, identity: true),
                        TotaalDebet = c.Decimal(nullable: false, precision: 18, scale: 2),
                        TotaalCredit = c.Decimal(nullable: false, precision: 18, scale: 2),
                        Saldo = c.Int(nullable: false),
                        Grootboekrekening_GrootboekrekeningId = c.Long(),
                        Periode_PeriodeId = c.Long(),
                        Administratie_AdministratieId = c.Long(),
                    })
                .PrimaryKey(t => t.PeriodesaldoId)
                .ForeignKey("dbo.Grootboekrekeningen", t => t.Grootboekrekening_GrootboekrekeningId)
                .ForeignKey("dbo.Periodes", t => t.Periode_PeriodeId)
                .ForeignKey("dbo.Administraties", t => t.Administratie_AdministratieId)
                .Index(t => t.Grootboekrekening_GrootboekrekeningId)
                .Index(t => t.Periode_PeriodeId)
                .Index(t => t.Administratie_AdministratieId);
            
            CreateTable(
                "dbo.Periodes",
                c => new
                    {
                        PeriodeId = c.Long(nullable: false, identity: true),
                        Jaar = c.Int(nullable: false),
                        Periodeindex = c.Int(nullable: false),
                        Omschrijving = c.String(),
                        Begindatum = c.DateTime(nullable: false),
                        Einddatum = c.DateTime(nullable: false),
                        Administratie_AdministratieId = c.Long(nullable: false),
                    })
                .PrimaryKey(t => t.PeriodeId)
                .ForeignKey("dbo.Administraties", t => t.Administratie_AdministratieId, cascadeDelete: true)
                .Index(t => t.Administratie_AdministratieId);
            
            CreateTable(
                "dbo.Rubriceringen",
                c => new
                    {
                        RubriceringId = c.Long(nullable: false, identity: true),
                        Rubriek_RubriekId = c.Long(nullable: false),
                        Administratie_AdministratieId = c.Long(nullable: false),
                        Grootboekrekening_GrootboekrekeningId = c.Long(),
                    })
                .PrimaryKey(t => t.RubriceringId)
                .ForeignKey("dbo.Administraties", t => t.Administratie_AdministratieId, cascadeDelete: true)
                .ForeignKey("dbo.Grootboekrekeningen", t => t.Grootboekrekening_GrootboekrekeningId)
                .ForeignKey("dbo.Rubrieken", t => t.Rubriek_RubriekId, cascadeDelete: true)
                .Index(t => t.Rubriek_RubriekId)
                .Index(t => t.Administratie_AdministratieId)
                .Index(t => t.Grootboekrekening_GrootboekrekeningId);
            
            CreateTable(
                "dbo.Rubrieken",
                c => new
                    {
                        RubriekId = c.Long(nullable: false),
                        Nummer = c.String(),
                        Level = c.Int(nullable: false),
                        Parent_BalansVW = c.Long(),
                        Parent_Resultaat = c.Long(),
                    })
                .PrimaryKey(t => t.RubriekId)
                .ForeignKey("dbo.Rubrieken", t => t.Parent_BalansVW)
                .ForeignKey("dbo.Rubrieken", t => t.Parent_Resultaat)
                .Index(t => t.Parent_BalansVW)
                .Index(t => t.Parent_Resultaat);
            
            CreateTable(
                "dbo.RubriekOmschrijvingen",
                c => new
                    {
                        AdministratieId = c.Long(nullable: false),
                        RubriekId = c.Long(nullable: false),
                        Omschrijving = c.String(),
                    })
                .PrimaryKey(t => new { t.AdministratieId, t.RubriekId })
                .ForeignKey("dbo.Administraties", t => t.AdministratieId, cascadeDelete: true)
                .ForeignKey("dbo.Rubrieken", t => t.RubriekId, cascadeDelete: true)
                .Index(t => t.AdministratieId)
                .Index(t => t.RubriekId);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.RubriekOmschrijvingen", "RubriekId", "dbo.Rubrieken");
            DropForeignKey("dbo.RubriekOmschrijvingen", "AdministratieId", "dbo.Administraties");
            DropForeignKey("dbo.Periodesaldi", "Administratie_AdministratieId", "dbo.Administraties");
            DropForeignKey("dbo.Rubriceringen", "Rubriek_RubriekId", "dbo.Rubrieken");
            DropForeignKey("dbo.Rubrieken", "Parent_Resultaat", "dbo.Rubrieken");
            DropForeignKey("dbo.Rubrieken", "Parent_BalansVW", "dbo.Rubrieken");
            DropForeignKey("dbo.Rubriceringen", "Grootboekrekening_GrootboekrekeningId", "dbo.Grootboekrekeningen");
            DropForeignKey("dbo.Rubriceringen", "Administratie_AdministratieId", "dbo.Administraties");
            DropForeignKey("dbo.Periodesaldi", "Periode_PeriodeId", "dbo.Periodes");
            DropForeignKey("dbo.Periodes", "Administratie_AdministratieId", "dbo.Administraties");
            DropForeignKey("dbo.Periodesaldi", "Grootboekrekening_GrootboekrekeningId", "dbo.Grootboekrekeningen");
            DropForeignKey("dbo.Grootboekrekeningen", "Administratie_AdministratieId", "dbo.Administraties");
            DropIndex("dbo.RubriekOmschrijvingen", new[] { "RubriekId" });
            DropIndex("dbo.RubriekOmschrijvingen", new[] { "AdministratieId" });
            DropIndex("dbo.Rubrieken", new[] { "Parent_Resultaat" });
            DropIndex("dbo.Rubrieken", new[] { "Parent_BalansVW" });
            DropIndex("dbo.Rubriceringen", new[] { "Grootboekrekening_GrootboekrekeningId" });
            DropIndex("dbo.Rubriceringen", new[] { "Administratie_AdministratieId" });
            DropIndex("dbo.Rubriceringen", new[] { "Rubriek_RubriekId" });
            DropIndex("dbo.Periodes", new[] { "Administratie_AdministratieId" });
            DropIndex("dbo.Periodesaldi", new[] { "Administratie_AdministratieId" });
            DropIndex("dbo.Periodesaldi", new[] { "Periode_PeriodeId" });
            DropIndex("dbo.Periodesaldi", new[] { "Grootboekrekening_GrootboekrekeningId" });
            DropIndex("dbo.Grootboekrekeningen", new[] { "Administratie_AdministratieId" });
            DropTable("dbo.RubriekOmschrijvingen");
            DropTable("dbo.Rubrieken");
            DropTable("dbo.Rubriceringen");
            DropTable("dbo.Periodes");
            DropTable("dbo.Periodesaldi");
            DropTable("dbo.Grootboekrekeningen");
            DropTable("dbo.Administraties");
        }
    }
}
