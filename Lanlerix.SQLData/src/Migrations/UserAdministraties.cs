/*
 * Creates the join table dbo.UserAdministraties, pairing a UserId string with an Administraties
 * row and keyed on both, so each pair is stored once. Down removes it.
 */
namespace Lanlerix.SQLData.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class UserAdministraties : DbMigration
    {
        public override void Up()
        {
            // Cascade delete removes the links when their Administraties row is deleted; the extra
            // index covers lookups by the second key column.
            CreateTable(
                "dbo.UserAdministraties",
                c => new
                    {
                        UserId = c.String(nullable: false, maxLength: 128),
                        Administratie_AdministratieId = c.Long(nullable: false),
                    })
                .PrimaryKey(t => new { t.UserId, t.Administratie_AdministratieId })
                .ForeignKey("dbo.Administraties", t => t.Administratie_AdministratieId, cascadeDelete: true)
                .Index(t => t.Administratie_AdministratieId);
        }
        
        public override void Down()
        {
            // Foreign key and index go before the table that holds them.
            DropForeignKey("dbo.UserAdministraties", "Administratie_AdministratieId", "dbo.Administraties");
            DropIndex("dbo.UserAdministraties", new[] { "Administratie_AdministratieId" });
            DropTable("dbo.UserAdministraties");
        }
    }
}
