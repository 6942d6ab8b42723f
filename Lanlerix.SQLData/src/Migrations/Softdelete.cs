/*
 * Adds a required Verwijderd flag to dbo.Administraties, which Down removes.
 */
namespace Lanlerix.SQLData.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Softdelete : DbMigration
    {
        public override void Up()
        {
            // The false default gives existing rows a value, which the non-nullable column needs.
            AddColumn("dbo.Administraties", "Verwijderd", c => c.Boolean(nullable: false, defaultValue: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.Administraties", "Verwijderd");
        }
    }
}
